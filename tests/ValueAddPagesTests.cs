/*
 * Checks that each page of the value-add window writes its settings to the chosen file and reads
 * them back into a new window. Each test starts with NewQueue, then opens the window and picks a
 * page by its menu row. The buttons it presses open modal dialogs, so their answers go through
 * Dialogs.Answering, which runs the click while a timer answers each window in turn. Apply names
 * the output file in the save dialog. The test then reads the file through Value and opens a
 * second window to see the settings restored. The image catalogue is rewritten for each test and
 * put back on Dispose.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The pages of the value-add window: each one's settings go into the file on Apply and come
    /// back when the window opens again.
    /// </summary>
    public class ValueAddPagesTests : ValueAddWindow
    {
        /// <summary>
        /// The image catalogue the image dialogs list; its text is kept so Dispose can restore it.
        /// </summary>
        readonly string catalogue = Install.Data("ImageList.xml");
        readonly string kept;

        /// <summary>
        /// The image catalogue holds two images, "first" and "second", while the test runs.
        /// </summary>
        public ValueAddPagesTests()
        {
            kept = File.ReadAllText(catalogue);
            // Setting names and values are paired by index through Select((name, i)), so both
            // arrays must stay the same length and order.
            string[] settings = { "Name", "ID", "CopyName", "Height", "Width", "Convert", "Para1", "Para2", "Para3", "ColorType", "Black Data", "ImageType" };
            string images = "";
            for (int n = 1; n <= 2; n++)
            {
                // Image 1 gets the name "first", ID 1 and file 1.png, and image 2 gets "second";
                // picking catalogue row 1 therefore yields "second" in the assertions.
                string[] values = { n == 1 ? "first" : "second", n.ToString(), n + ".png", "8", "16", "Dither", "128", "0", "0", "Black", "", "Receipt" };
                // For n = 1 this produces <Image1><setting name="Name"
                // type="string">first</setting>…</Image1>, with twelve settings per image.
                images += "<Image" + n + ">" + string.Concat(settings.Select((name, i) => "<setting name=\"" + name + "\" type=\"string\">" + values[i] + "</setting>")) + "</Image" + n + ">";
            }
            File.WriteAllText(catalogue, "<configuration><Images>" + images + "</Images></configuration>");
        }

        public override void Dispose()
        {
            base.Dispose();
            // Restores the catalogue text saved in the constructor.
            File.WriteAllText(catalogue, kept);
        }

        /// <summary>Shows the page of this menu row, as a click on the row does.</summary>
        static void Page(FrmValueAdd form, int row)
        {
            ListViewItem item = Find<ListView>(form, "listViewUIPanelMenu").Items[row];
            // Focusing and selecting the item mirrors a click, and the selection change is what
            // shows that row's page: row 1 logos, 2 keywords, 3 wall mount, 4 delimiter in these
            // tests.
            item.Focused = true;
            item.Selected = true;
        }

        static void AddKeyword(FrmValueAdd form, string keyword)
        {
            // The timer answers the keyword dialog by typing the keyword and pressing OK;
            // AddKeyword returns once the click does.
            Dialogs.Answering(() => Click(form, "buttonAdd"), f => { Find(f, "textBoxKeyword").Text = keyword; Click(f, "buttonOK"); });
        }

        /// <summary>
        /// Presses the button, then picks the catalogue's row with the alignment's radio button in
        /// the image dialog it opens.
        /// </summary>
        static void PickImage(FrmValueAdd form, string button, int row, string alignment)
        {
            Dialogs.Answering(() => Click(form, button), f =>
            {
                // The row indexes the catalogue in file order; the alignment is the name of a
                // radio button such as radioLeft or radioCentre.
                Find<ListView>(f, "listView1").Items[row].Selected = true;
                Find<RadioButton>(f, alignment).Checked = true;
                Click(f, "btnUse");
            });
        }

        static string[] Rows(FrmValueAdd form, string list)
        {
            // The first column with the second sub-item, so a logo reads "second Right" and a
            // bottom logo "second Center", although the file stores "right" and "centre".
            return Find<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
        }

        static void Apply(FrmValueAdd form, string path)
        {
            // The first Apply of a window asks for a file in a save dialog; later Applies in the
            // same window write straight to it, as the delimiter test shows.
            Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));
        }

        [Fact]
        public void LogosFromTheCatalogueAreAppliedAndShownOnReopening()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Page(form, 1);
                PickImage(form, "btnTopImageAdd", 0, "radioLeft");
                PickImage(form, "btnTopImageAdd", 1, "radioRight");
                PickImage(form, "btnBottomImageAdd", 1, "radioCentre");
                Find<ComboBox>(form, "cmbTopImageMode").SelectedIndex = 0;
                // Selects the top list's first image, "first", so the confirmed delete leaves
                // "second" as Image 1.
                Find<ListView>(form, "lstTopImageView").Items[0].Selected = true;
                // The confirmation is captioned "Delete" and is answered with its Yes button.
                Assert.Equal(new[] { "Delete" }, Dialogs.Answering(() => Click(form, "btnTopImageDelete"), Dialogs.Press("Yes")));
                Apply(form, path);
            }
            Assert.Equal("second", Value(path, "AddImageGAF/Top", "Image 1"));
            Assert.Equal("right", Value(path, "AddImageGAF/Top", "Image 1 Alignment"));
            // Mode index 0 is written as "all".
            Assert.Equal("all", Value(path, "AddImageGAF/Top", "Print Mode"));
            Assert.Equal("centre", Value(path, "AddImageGAF/Bottom", "Image 1 Alignment"));

            using (FrmValueAdd form = Open())
            {
                Assert.Equal(new[] { "second Right" }, Rows(form, "lstTopImageView"));
                Assert.Equal(new[] { "second Center" }, Rows(form, "lstBottomImageView"));
                Assert.Equal(0, Find<ComboBox>(form, "cmbTopImageMode").SelectedIndex);
            }
        }

        [Fact]
        public void KeywordsAreAppliedAndShownOnReopening()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Page(form, 2);
                // Each replacement or coupon edit that follows applies to the keyword just added.
                AddKeyword(form, "TOTAL");
                Find<CheckBox>(form, "chkBoxReplaceWith").Checked = true;
                Find(form, "textBoxReplacementData").Text = "SUM";
                AddKeyword(form, "COUPON");
                Find<CheckBox>(form, "chkBoxAddCoupon").Checked = true;
                PickImage(form, "buttonSelectCoupon", 1, "radioLeft");
                AddKeyword(form, "DROP");
                // An edit of the keyword before it is deleted does not bring it back.
                Find<CheckBox>(form, "chkBoxDisableCoupon").Checked = true;
                // The delete, captioned "Delete Keyword", removes DROP; its coupon tick is gone
                // from the file even though it was set just before.
                Assert.Equal(new[] { "Delete Keyword" }, Dialogs.Answering(() => Click(form, "buttonDelete"), Dialogs.Press("Yes")));
                Apply(form, path);
            }
            // In this new queue the first keyword is written as Key14 and the second as Key15.
            Assert.Equal("SUM", Value(path, "CmdSubPP/Key14", "Substitute"));
            Assert.Equal("second", Value(path, "CmdSubPP/Key15", "Coupon Image"));
            Assert.Equal("left", Value(path, "CmdSubPP/Key15", "Coupon Alignment"));

            using (FrmValueAdd form = Open())
            {
                ListBox keywords = Find<ListBox>(form, "listBoxKeyword");
                Assert.Equal(new object[] { "TOTAL", "COUPON" }, keywords.Items.Cast<object>());
                Assert.True(Find<CheckBox>(form, "chkBoxReplaceWith").Checked);
                Assert.Equal("SUM", Find(form, "textBoxReplacementData").Text);
                // Selecting COUPON loads its own coupon settings into the page.
                keywords.SelectedIndex = 1;
                Assert.True(Find<CheckBox>(form, "chkBoxAddCoupon").Checked);
                Assert.Equal("second", Find(form, "textBoxAddCoupon").Text);
            }
        }

        [Fact]
        public void AKeywordNamedTwiceInTheFileKeepsTheKeywordsAfterIt()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Page(form, 2);
                foreach (string keyword in new[] { "TOTAL", "COUPON", "DROP" })
                    AddKeyword(form, keyword);
                Apply(form, path);
            }
            XmlDocument file = new XmlDocument();
            file.Load(path);
            // Key15 (COUPON) is renamed so that TOTAL appears at both Key14 and Key15; the
            // reopened window drops the repeat but still lists DROP, which follows it.
            file.SelectSingleNode("configuration/CmdSubPP/Key15/setting[@name='Key Name']").InnerText = "TOTAL";
            file.Save(path);

            using (FrmValueAdd form = Open())
                Assert.Equal(new object[] { "TOTAL", "DROP" }, Find<ListBox>(form, "listBoxKeyword").Items.Cast<object>());
        }

        [Fact]
        public void AnEmptyOrUsedKeywordIsRefusedWithItsMessage()
        {
            NewQueue();
            using (FrmValueAdd form = Open())
            {
                Page(form, 2);
                AddKeyword(form, "TOTAL");
                // The first OK, with no text, is refused with "Enter Search Data"; "total" differs
                // from TOTAL only in case but is refused with "Keyword in Use". Both messages are
                // answered by the two Press("OK") answers while the keyword dialog's answer is
                // still running.
                Assert.Equal(new[] { "Add Keyword", "Enter Search Data", "Keyword in Use" }, Dialogs.Answering(() => Click(form, "buttonAdd"), f =>
                {
                    Click(f, "buttonOK");
                    Find(f, "textBoxKeyword").Text = "total";
                    Click(f, "buttonOK");
                }, Dialogs.Press("OK"), Dialogs.Press("OK")));
                Assert.Equal(new object[] { "TOTAL" }, Find<ListBox>(form, "listBoxKeyword").Items.Cast<object>());
            }
        }

        [Fact]
        public void DelimiterWritesTheTickedPageEndsAndRefusesACountOutside1To15()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Page(form, 4);
                Find<CheckBox>(form, "chkboxConsecutiveLF").Checked = true;
                Find<CheckBox>(form, "chkboxFF").Checked = false;
                Find(form, "txtboxNumberOfLine").Text = "16";
                // The save dialog is answered first; the count 16 is then refused with "Invalid
                // Number".
                Assert.Equal(new[] { "Save As", "Invalid Number" },
                    Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path), Dialogs.Press("OK")));
                // Nothing has been written for Key0, so the refused count blocked the whole write.
                Assert.Null(Value(path, "CmdSubPP/Key0", "Key Type"));

                Find(form, "txtboxNumberOfLine").Text = "5";
                // No save dialog this time, since the window already has its file.
                Click(form, "buttonApply");
            }
            Assert.Equal("5", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
            // Five consecutive line feeds are written as the search text \0A repeated five times.
            Assert.Equal(@"\0A\0A\0A\0A\0A", Value(path, "CmdSubPP/Key1", "Search"));
            Assert.Equal("Cut", Value(path, "CmdSubPP/Key3", "Key Type"));
            Assert.Equal("Delimiter", Value(path, "CmdSubPP/Key12", "Key Type"));

            using (FrmValueAdd form = Open())
            {
                Assert.True(Find<CheckBox>(form, "chkboxConsecutiveLF").Checked);
                Assert.False(Find<CheckBox>(form, "chkboxFF").Checked);
                Assert.Equal("5", Find(form, "txtboxNumberOfLine").Text);
            }
        }

        [Fact]
        public void WallMountIsAppliedAndShownOnReopening()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Page(form, 3);
                Find<CheckBox>(form, "chkWallMount").Checked = true;
                Apply(form, path);
            }
            Assert.Equal("true", Value(path, "WallMountGAF", "Wall Mount"));

            using (FrmValueAdd form = Open())
                Assert.True(Find<CheckBox>(form, "chkWallMount").Checked);
        }
    }
}
