using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Shows the bytes of a value-add configuration file, sixteen to a line: the offset, the bytes
    /// in hex, then the printable ones as text.
    /// </summary>
    public partial class FrmHexDumpApp : Form
    {
        private string strXmlFile;

        public FrmHexDumpApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file to dump.
        /// </summary>
        public string setXmlfile
        {
            set { strXmlFile = value; }
        }

        /// <summary>
        /// The window is shown again and again without being made anew, so the file is read each
        /// time it shows and the dump follows the last save.
        /// </summary>
        private void FrmHexDumpApp_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            byte[] data = File.ReadAllBytes(strXmlFile);
            StringBuilder dump = new StringBuilder();
            for (int offset = 0; offset < data.Length; offset += 16)
            {
                StringBuilder text = new StringBuilder();
                dump.Append(offset.ToString("X8") + "  ");
                for (int i = offset; i < offset + 16; i++)
                {
                    if (i < data.Length)
                    {
                        dump.Append(data[i].ToString("X2") + " ");
                        text.Append((0x20 <= data[i] && data[i] < 0x7F) ? (char)data[i] : '.');
                    }
                    else
                    {
                        dump.Append("   ");
                    }
                }
                dump.Append(" " + text + "\r\n");
            }
            textBoxDump.Text = dump.ToString();
        }
    }
}
