/*
 * Shows a panel with a title label, a language label and a button that opens the Ethernet
 * troubleshooting document for the language named by the label. The click handler derives a
 * Documents folder from the entry executable's path, asks xmlInformation for the file name
 * matching the label text, and hands that path to Process.Start. A missing file and any exception
 * each produce a warning box built from the ResEthSetup resources, with the attempted path filled
 * into the message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using System.Diagnostics;

using BrisaNex;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Panel that opens the Ethernet troubleshooting document.
	/// </summary>
	public class EthSetupPanel : BasePanel
	{
		private IContainer components;
		private Label lblTitleName;
		private Button button1;
		private Label lblLanguage;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthSetupPanel));
			this.lblTitleName = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitleName
			// 
			resources.ApplyResources(this.lblTitleName, "lblTitleName");
			this.lblTitleName.Name = "lblTitleName";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// lblLanguage
			// 
			resources.ApplyResources(this.lblLanguage, "lblLanguage");
			this.lblLanguage.Name = "lblLanguage";
			// 
			// EthSetupPanel
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.lblTitleName);
			this.Name = "EthSetupPanel";
			this.Controls.SetChildIndex(this.lblTitleName, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.lblLanguage, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// Constructor
		public EthSetupPanel() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns the resource-supplied text of the title label, so the title follows the
		/// localized resources rather than a string in code.
		/// </summary>
		public override string getPanelTitle()
		{
			return this.lblTitleName.Text;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Fallback used when the language label is neither "Eng" nor "Jp"; it carries no
			// folder, so File.Exists resolves it against the current working directory.
			string TroubleShootingFileName = "TroubleShooting_jp.txt";
			// Sent as the process arguments; being empty, the document opens with none.
			string sFileParam = "";

			// Open PDF
            try
            {
                // The Documents folder is found from the entry executable: every path segment
                // except the last two is kept, split on the platform's separator, so the folder
                // sits beside the executable's parent. For example C:\A\Bin\Tool.exe gives
                // C:\A\Documents\ and /A/Bin/Tool.exe gives /A/Documents/.
                string exePath = Assembly.GetEntryAssembly().Location;
                string[] splitPath = exePath.Split(System.IO.Path.DirectorySeparatorChar);
                int len = splitPath.Length;
                string tempPath = "";
                for (int count = 0; count < len - 2; count++)
                {
                    tempPath += splitPath[count] + System.IO.Path.DirectorySeparatorChar;
                }
                tempPath += "Documents" + System.IO.Path.DirectorySeparatorChar;

                xmlInformation xmlInfo = new xmlInformation();

                // Exact, case-sensitive matches on the localized label text choose the language
                // code passed to getEthTroubleDoc; at most one of the two checks can match.
                if (this.lblLanguage.Text == "Eng")
                {
                    TroubleShootingFileName = tempPath + xmlInfo.getEthTroubleDoc("En");
                }

                if (this.lblLanguage.Text == "Jp")
                {
                    TroubleShootingFileName = tempPath + xmlInfo.getEthTroubleDoc("Jp");
                }

                // A missing file is reported here with its full path instead of reaching the catch
                // block.
                if (!System.IO.File.Exists(TroubleShootingFileName))
                {
                    string msg = string.Format(Properties.ResEthSetup.MsgEthPdfFileNotExistErr, 
						TroubleShootingFileName);
                    string title = Properties.ResEthSetup.TitleEthErrDlg;

                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Process pdfFile = new Process();
                    pdfFile.StartInfo.FileName =
                        TroubleShootingFileName;
                    pdfFile.StartInfo.Arguments = sFileParam;
                    pdfFile.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

                    pdfFile.Start();
                }
            }
            catch
            {
                // Any exception above, from the path lookup, xmlInformation or Process.Start,
                // lands here; the message shows the file name as far as it was built, which is
                // still the fallback if the failure came before the language checks.
                string ttlmsg = Properties.ResEthSetup.TitleEthErrDlg;
                string txtmsg = string.Format(Properties.ResEthSetup.MsgEthPdfFileCouldNotBeOpen, 
					TroubleShootingFileName);
                MessageBox.Show(txtmsg, ttlmsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

		}

	}
}
