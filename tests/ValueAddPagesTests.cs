using System.Linq;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pages of the value-add window: each one's settings go into the file on Apply and come
    /// back when the window opens again.
    /// </summary>
    public class ValueAddPagesTests : ValueAddWindow
    {
        /// <summary>Shows the page of this menu row, as a click on the row does.</summary>
        static void Page(FrmValueAdd form, int row)
        {
            ListViewItem item = ((ListView)Find(form, "listViewUIPanelMenu")).Items[row];
            item.Focused = true;
            item.Selected = true;
        }

        static void AddKeyword(FrmValueAdd form, string keyword)
        {
            Dialogs.Answering(() => Click(form, "buttonAdd"), f => { Find(f, "textBoxKeyword").Text = keyword; Click(f, "buttonOK"); });
        }

        static void Apply(FrmValueAdd form, string path)
        {
            Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));
        }

        [Fact]
        public void KeywordsAreAppliedAndShownOnReopening()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Page(form, 2);
                AddKeyword(form, "TOTAL");
                ((CheckBox)Find(form, "chkBoxReplaceWith")).Checked = true;
                Find(form, "textBoxReplacementData").Text = "SUM";
                AddKeyword(form, "DROP");
                Assert.Equal(new[] { "Delete Keyword" }, Dialogs.Answering(() => Click(form, "buttonDelete"), Dialogs.Press("Yes")));
                Apply(form, path);
            }
            Assert.Equal("SUM", Value(path, "CmdSubPP/Key14", "Substitute"));

            using (FrmValueAdd form = Open())
            {
                ListBox keywords = (ListBox)Find(form, "listBoxKeyword");
                Assert.Equal(new object[] { "TOTAL" }, keywords.Items.Cast<object>());
                Assert.True(((CheckBox)Find(form, "chkBoxReplaceWith")).Checked);
                Assert.Equal("SUM", Find(form, "textBoxReplacementData").Text);
            }
        }

        [Fact]
        public void AnEmptyOrUsedKeywordIsRefusedWithItsMessage()
        {
            NewQueue();
            using (FrmValueAdd form = Open())
            {
                Page(form, 2);
                AddKeyword(form, "TOTAL");
                Assert.Equal(new[] { "Add Keyword", "Enter Search Data", "Keyword in Use" }, Dialogs.Answering(() => Click(form, "buttonAdd"), f =>
                {
                    Click(f, "buttonOK");
                    Find(f, "textBoxKeyword").Text = "total";
                    Click(f, "buttonOK");
                }, Dialogs.Press("OK"), Dialogs.Press("OK")));
                Assert.Equal(new object[] { "TOTAL" }, ((ListBox)Find(form, "listBoxKeyword")).Items.Cast<object>());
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
                ((CheckBox)Find(form, "chkboxConsecutiveLF")).Checked = true;
                ((CheckBox)Find(form, "chkboxFF")).Checked = false;
                Find(form, "txtboxNumberOfLine").Text = "16";
                Assert.Equal(new[] { "Save As", "Invalid Number" },
                    Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path), Dialogs.Press("OK")));
                Assert.Null(Value(path, "CmdSubPP/Key0", "Key Type"));

                Find(form, "txtboxNumberOfLine").Text = "5";
                Click(form, "buttonApply");
            }
            Assert.Equal("5", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
            Assert.Equal(@"\0A\0A\0A\0A\0A", Value(path, "CmdSubPP/Key1", "Search"));
            Assert.Equal("Cut", Value(path, "CmdSubPP/Key3", "Key Type"));
            Assert.Equal("Delimiter", Value(path, "CmdSubPP/Key12", "Key Type"));

            using (FrmValueAdd form = Open())
            {
                Assert.True(((CheckBox)Find(form, "chkboxConsecutiveLF")).Checked);
                Assert.False(((CheckBox)Find(form, "chkboxFF")).Checked);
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
                ((CheckBox)Find(form, "chkWallMount")).Checked = true;
                Apply(form, path);
            }
            Assert.Equal("true", Value(path, "WallMountGAF", "Wall Mount"));

            using (FrmValueAdd form = Open())
                Assert.True(((CheckBox)Find(form, "chkWallMount")).Checked);
        }
    }
}
