using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Image List page (the catalogue) and the NV Logo page that stores its images in the
    /// printer. Each test starts from the installer's empty catalogue.
    /// </summary>
    public class ImageListTests
    {
        static readonly ResourceManager Strings = new ResourceManager("Config_ValueAdd_UserInterface.Properties.ResCommonStrings", typeof(FrmMain).Assembly);
        static readonly string Catalogue = Install.Data("ImageList.xml");
        static readonly string Folder = Install.Data("Images");

        public ImageListTests()
        {
            File.WriteAllText(Catalogue, "<configuration><Images /></configuration>");
            foreach (string file in Directory.GetFiles(Folder))
                File.Delete(file);
            Install.Launch("Config", "menu", "POS80", "std");
        }

        /// <summary>
        /// The program's main window, shown on the page whose menu row reads title.
        /// </summary>
        static FrmMain Start(string title)
        {
            FrmMain form = new FrmMain();
            form.Show();
            ListBox menu = Find<ListBox>(form, "listBoxUIPanelMenu");
            menu.SelectedIndex = menu.Items.Cast<object>().Select(i => i.ToString().Trim()).ToList().IndexOf(title);
            return form;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static string[] Rows(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// A picture file whose dots are black where dark(x, y) holds, white elsewhere.
        /// </summary>
        static string Picture(string name, int width, int height, Func<int, int, bool> dark)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".png");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        bitmap.SetPixel(x, y, dark(x, y) ? Color.Black : Color.White);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Adds a file on the Image List page through its Add button and the file dialog.
        /// </summary>
        static void AddImage(ImageListApp page, string file)
        {
            Dialogs.Answer(dialog =>
            {
                Control[] all = Descendants(dialog);
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
            });
            Find<Button>(page, "btnAdd").PerformClick();
        }

        static Control[] Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
        }

        /// <summary>
        /// Answers the next message box with result; returns its message.
        /// </summary>
        static Func<string> AnswerMessage(DialogResult result)
        {
            string message = null;
            Dialogs.Answer(dialog =>
            {
                message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                dialog.DialogResult = result;
            });
            return () => message;
        }

        [Fact]
        public void ImageListAddsTwoImagesPreviewsThemAndDeletesOne()
        {
            using (FrmMain form = Start("Image List"))
            {
                ImageListApp page = Find<ImageListApp>(form, "ImageListApp");
                AddImage(page, Picture("first", 16, 8, (x, y) => x < 8));
                AddImage(page, Picture("second", 12, 4, (x, y) => y == 0));

                ListView list = Find<ListView>(page, "listView1");
                Assert.Equal(new[] { "first", "second" }, Rows(list, 0));
                Assert.Equal(new[] { "2mm x 1mm", "1mm x 0mm" }, Rows(list, 12));
                list.Items[1].Selected = true;
                Assert.Equal(new Size(12, 4), Find<PictureBox>(page, "picPreview").Image.Size);

                list.Items[1].Selected = false;
                list.Items[0].Selected = true;
                Func<string> asked = AnswerMessage(DialogResult.Yes);
                Find<Button>(page, "btnDelete").PerformClick();
                Assert.Equal("Do you want to delete first?", asked());
                Assert.Equal(new[] { "second" }, Rows(list, 0));

                XElement images = XDocument.Load(Catalogue).Root.Element("Images");
                Assert.Equal(new[] { "Image1" }, images.Elements().Select(e => e.Name.LocalName));
                Assert.Equal(new[] { "second", "2", "2.png", "4", "12", "Dither", "128", "0", "0", "Black", "", "Receipt" },
                    images.Element("Image1").Elements("setting").Select(e => e.Value));
                Assert.Equal(new[] { "2.png" }, Directory.GetFiles(Folder).Select(Path.GetFileName));
            }
        }
    }
}
