/*
 * Tests for the Image List page, which keeps the image catalogue, and the NV Logo page, which
 * sends catalogue images to the printer. xUnit builds a new instance for each test, so the
 * constructor resets the catalogue and the image folder before every test. Images come from
 * generated PNG files and are added by calling the page's private AddImage through reflection. A
 * modal dialog blocks the clicking thread, so each dialog's answer is set up with Dialogs before
 * the click that opens it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The Image List page (the catalogue) and the NV Logo page that stores its images in the
    /// printer. Each test starts from the installer's empty catalogue.
    /// </summary>
    public class ImageListTests
    {
        /// <summary>
        /// Assertions compare against the program's own resource strings rather than copied text,
        /// so they follow the program's wording.
        /// </summary>
        static readonly ResourceManager Strings = new ResourceManager("Config_ValueAdd_UserInterface.Properties.ResCommonStrings", typeof(FrmMain).Assembly);
        static readonly string Catalogue = Install.Data("ImageList.xml");
        static readonly string Folder = Install.Data("Images");

        public ImageListTests()
        {
            // An Images element with no children is the empty catalogue, and all image files are
            // deleted with it, so image and file numbering start fresh in each test.
            File.WriteAllText(Catalogue, "<configuration><Images /></configuration>");
            foreach (string file in Directory.GetFiles(Folder))
                File.Delete(file);
        }

        /// <summary>
        /// Returns the text of one column for every item, in list order; column 0 is the item's own
        /// text.
        /// </summary>
        static string[] Rows(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// A picture file whose dots are black where dark(x, y) holds, white elsewhere.
        /// </summary>
        static string Picture(string name, int width, int height, Func<int, int, bool> dark)
        {
            // The file name without its extension becomes the image name the page shows, e.g.
            // "first" for first.png.
            string path = Path.Combine(Path.GetTempPath(), name + ".png");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                // Every dot is set, e.g. Picture("first", 16, 8, (x, y) => x < 8) gives a 16 x 8
                // picture whose left half is black.
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        bitmap.SetPixel(x, y, dark(x, y) ? Color.Black : Color.White);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Adds a file on the Image List page as its Add button does with the file chosen in its
        /// dialog (answering Mono's file dialog from a test races with its folder listing).
        /// </summary>
        static void AddImage(ImageListApp page, string file)
        {
            // Any exception the method throws reaches the test wrapped in a
            // TargetInvocationException.
            typeof(ImageListApp).GetMethod("AddImage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { file });
        }

        /// <summary>
        /// Adds the image in the given row of the catalogue on the NV Logo page, through its Add
        /// button and the picker.
        /// </summary>
        static void PickLogo(NVLogoApp page, int row)
        {
            // The answer is set up first because btnAdd shows the picker modally, so Click returns
            // only after the picker has closed.
            Dialogs.Answer(dialog =>
            {
                Find<ListView>(dialog, "listView1").Items[row].Selected = true;
                Click(dialog, "btnUse");
            });
            Click(page, "btnAdd");
        }

        static void Delete(Control page, ListView list, int row)
        {
            // No answer is set up here; a caller that expects a confirmation sets one up first, as
            // the deletion on the Image List page does.
            list.Items[row].Selected = true;
            Click(page, "btnDelete");
        }

        [Fact]
        public void ImageListAddsTwoImagesPreviewsThemAndDeletesOne()
        {
            using (FrmMain form = Open("Printer Settings", "Star Line Mode"))
            {
                ImageListApp page = Page<ImageListApp>(form, "Image List");
                AddImage(page, Picture("first", 16, 8, (x, y) => x < 8));
                AddImage(page, Picture("second", 12, 4, (x, y) => y == 0));

                ListView list = Find<ListView>(page, "listView1");
                Assert.Equal(new[] { "first", "second" }, Rows(list, 0));
                // The size column fits whole-number division of dots by 8: 16 x 8 gives 2mm x 1mm,
                // and 12 x 4 gives 1mm x 0mm.
                Assert.Equal(new[] { "2mm x 1mm", "1mm x 0mm" }, Rows(list, 12));
                list.Items[1].Selected = true;
                Assert.Equal(new Size(12, 4), Find<PictureBox>(page, "picPreview").Image.Size);

                // Row 1 is deselected first so that only "first" is selected when Delete is
                // pressed.
                list.Items[1].Selected = false;
                list.Items[0].Selected = true;
                Func<string> asked = Dialogs.Close(DialogResult.Yes);
                Click(page, "btnDelete");
                Assert.Contains("Do you want to delete first?", asked());
                Assert.Equal(new[] { "second" }, Rows(list, 0));

                // After the deletion the remaining image is the only element, Image1, while its
                // file keeps the name 2.png.
                XElement images = XDocument.Load(Catalogue).Root.Element("Images");
                Assert.Equal(new[] { "Image1" }, images.Elements().Select(e => e.Name.LocalName));
                Assert.Equal(new[] { "second", "2", "2.png", "4", "12", "Dither", "128", "0", "0", "Black", "", "Receipt" },
                    images.Element("Image1").Elements("setting").Select(e => e.Value));
                Assert.Equal(new[] { "2.png" }, Directory.GetFiles(Folder).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void ABrokenOrMissingCatalogueIsReported()
        {
            // An image entry that holds only a Name setting counts as broken; the page reports it
            // and writes the catalogue back with no images.
            File.WriteAllText(Catalogue, "<configuration><Images><Image1><setting name=\"Name\" type=\"string\">x</setting></Image1></Images></configuration>");
            Func<string> said = Dialogs.Close(DialogResult.OK);
            new ImageListApp().Dispose();
            Assert.Contains(Strings.GetString("ImageList_Broken"), said());
            Assert.Empty(XDocument.Load(Catalogue).Root.Element("Images").Elements());

            // Removing the catalogue path makes loading fail; the finally block puts it back so
            // later tests still find the catalogue.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\MivaDex\\HSP7000\\Configuration", true);
            string path = (string)key.GetValue("Imagelist Path");
            key.DeleteValue("Imagelist Path");
            try
            {
                said = Dialogs.Close(DialogResult.OK);
                new ImageListApp().Dispose();
                Assert.Contains(Strings.GetString("ImageList_LoadErr"), said());
            }
            finally
            {
                key.SetValue("Imagelist Path", path);
            }
        }

        /// <summary>
        /// Presses Store on the NV Logo page; returns what the simulated printer on COM1 received
        /// and the message shown.
        /// </summary>
        static byte[] Store(NVLogoApp page, out string shown)
        {
            // Only the bytes recorded after this point belong to this Store, so the earlier length
            // is skipped.
            int before = MemorySwitchTests.Sent().Length;
            Func<string> said = Dialogs.Close(DialogResult.OK);
            Click(page, "btnStore");
            shown = said();
            return MemorySwitchTests.Sent().Skip(before).ToArray();
        }

        [Fact]
        public void NVLogoAddsImagesOfTheCatalogueDeletesOneAndStoresTheRest()
        {
            using (FrmMain form = Open("Printer Settings", "Star Line Mode"))
            {
                ImageListApp images = Page<ImageListApp>(form, "Image List");
                AddImage(images, Picture("left", 10, 3, (x, y) => x == 0));
                AddImage(images, Picture("top", 9, 9, (x, y) => y == 0));
                AddImage(images, Picture("dot", 1, 1, (x, y) => true));

                NVLogoApp page = Page<NVLogoApp>(form, "NV Logo");
                // Rows are picked in catalogue order, so the logos start as left, top, dot.
                PickLogo(page, 0);
                PickLogo(page, 1);
                PickLogo(page, 2);
                ListView logos = Find<ListView>(page, "lstNVLogo");
                Assert.Equal(new[] { "left", "top", "dot" }, Rows(logos, 1));
                Assert.Equal(new[] { "10 x 3", "9 x 9", "1 x 1" }, Rows(logos, 2));

                Delete(page, logos, 1);
                // Deleting the middle logo renumbers the rest from 1.
                Assert.Equal(new[] { "1", "2" }, Rows(logos, 0));
                Assert.Equal(new[] { "left", "dot" }, Rows(logos, 1));

                string shown;
                byte[] sent = Store(page, out shown);
                // ESC FS q, two logos: 16 x 8 dots with the left column's top three dots black,
                // then 8 x 8 dots with the top left dot black; column by column, top dot high.
                byte[] left = new byte[] { 2, 0, 1, 0, 0xE0 }.Concat(new byte[15]).ToArray();
                // Each logo has one data byte per 8-dot column: 16 columns give 16 bytes, 0xE0
                // plus 15 zeros, and 8 columns give 8 bytes.
                byte[] dot = new byte[] { 1, 0, 1, 0, 0x80 }.Concat(new byte[7]).ToArray();
                Assert.Equal(new byte[] { 0x1B, 0x1C, 0x71, 2 }.Concat(left).Concat(dot), sent);
                Assert.Contains(Strings.GetString("NVLogo_StoreComplete"), shown);
            }
        }

        [Fact]
        public void StoreSendsTheESCPOSCommandInESCPOSModeAndNothingToAnOfflinePrinter()
        {
            using (FrmMain form = Open("Printer Settings", "ESC/POS Mode"))
            {
                AddImage(Page<ImageListApp>(form, "Image List"), Picture("dot", 1, 1, (x, y) => true));
                NVLogoApp page = Page<NVLogoApp>(form, "NV Logo");
                PickLogo(page, 0);
                string shown;
                // In ESC/POS mode the command is FS q (0x1C 0x71) with a count of 1, followed by
                // the same logo record as in Star Line mode.
                Assert.Equal(new byte[] { 0x1C, 0x71, 1, 1, 0, 1, 0, 0x80 }.Concat(new byte[7]), Store(page, out shown));

                string offline = Path.Combine(Install.Run, "state", "offline");
                // While this file exists the simulated printer is treated as offline, so Store
                // should send nothing.
                File.WriteAllText(offline, "");
                byte[] sent = Store(page, out shown);
                // The file is removed before the assertions, so a failing assertion does not leave
                // the printer offline for later tests.
                File.Delete(offline);
                Assert.Empty(sent);
                Assert.Contains(Strings.GetString("NVLogo_CantStore"), shown);
            }
        }

        [Fact]
        public void NVLogoAddOnAnEmptyCatalogueSaysThereIsNoImage()
        {
            using (FrmMain form = Open("Printer Settings", "Star Line Mode"))
            {
                NVLogoApp page = Page<NVLogoApp>(form, "NV Logo");
                // The empty catalogue comes from the constructor; the message box is answered so
                // that Click can return.
                Func<string> said = Dialogs.Close(DialogResult.OK);
                Click(page, "btnAdd");
                Assert.Contains(Strings.GetString("ImageList_NoList"), said());
                Assert.Empty(Find<ListView>(page, "lstNVLogo").Items);
            }
        }

        [Fact]
        public void AnImageDeletedOnTheImageListLeavesTheNVLogos()
        {
            using (FrmMain form = Open("Printer Settings", "Star Line Mode"))
            {
                ImageListApp images = Page<ImageListApp>(form, "Image List");
                AddImage(images, Picture("first", 8, 8, (x, y) => x == y));
                AddImage(images, Picture("second", 8, 8, (x, y) => x != y));
                NVLogoApp page = Page<NVLogoApp>(form, "NV Logo");
                PickLogo(page, 0);
                PickLogo(page, 1);

                Page<ImageListApp>(form, "Image List");
                // The returned reader is not needed; this answer only confirms the deletion.
                Dialogs.Close(DialogResult.Yes);
                Delete(images, Find<ListView>(images, "listView1"), 0);

                ListView logos = Find<ListView>(Page<NVLogoApp>(form, "NV Logo"), "lstNVLogo");
                // The logo of the deleted image is gone from the NV Logo list, and the remaining
                // one is renumbered 1.
                Assert.Equal(new[] { "1" }, Rows(logos, 0));
                Assert.Equal(new[] { "second" }, Rows(logos, 1));
            }
        }

        [Fact]
        public void ThresholdBlackensEveryDotBelowTheLevelWhileDitherMixesInWhite()
        {
            // The page's ImagePanel reads the image folder FrmConvertImage reads from.
            new ImageListApp().Dispose();
            // A uniform gray of 64 is darker than level 128, so Threshold blackens all 64 dots.
            // Dither leaves about 64/255 of them white, roughly 16, hence the range 12 to 20.
            using (Bitmap gray = new Bitmap(8, 8))
            {
                using (Graphics graphics = Graphics.FromImage(gray))
                    graphics.Clear(Color.FromArgb(64, 64, 64));
                gray.Save(Path.Combine(Folder, "gray.png"), ImageFormat.Png);
            }
            Func<string, int> white = kind =>
            {
                using (FrmConvertImage converter = new FrmConvertImage())
                {
                    converter.Set(new LogoData { FileName = "gray.png", width = 8, height = 8, convertkind = kind, para1 = 128 });
                    Bitmap image = (Bitmap)converter.picOut.Image;
                    // Dots are visited row by row: i % 8 is x and i / 8 is y.
                    return Enumerable.Range(0, 64).Count(i => image.GetPixel(i % 8, i / 8).ToArgb() == Color.White.ToArgb());
                }
            };
            Assert.Equal(0, white("Threshold"));
            Assert.InRange(white("Dither"), 12, 20);
        }

        [Fact]
        public void SaveXMLPutsTheCatalogueIntoAValueAddConfigurationOnce()
        {
            string config = Path.Combine(Install.Run, "valueadd.xml");
            // The configuration starts without an Images element; saving twice checks that the
            // second save does not add the catalogue again.
            File.WriteAllText(config, "<configuration><AddImageGAF /></configuration>");
            using (FrmMain form = Open("Printer Settings", "Star Line Mode"))
            {
                ImageListApp page = Page<ImageListApp>(form, "Image List");
                AddImage(page, Picture("logo", 8, 8, (x, y) => x < 4));
                page.SaveXML(config);
                page.SaveXML(config);
            }
            // Each descendant becomes name=value, with an empty value for elements that have
            // children, so the comparison covers both the structure and the leaf values.
            Func<string, string[]> images = file => XDocument.Load(file).Root.Element("Images").Descendants().Select(e => e.Name + "=" + (e.HasElements ? "" : e.Value)).ToArray();
            Assert.Equal(images(Catalogue), images(config));
        }
    }
}
