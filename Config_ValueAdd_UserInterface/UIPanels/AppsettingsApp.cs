/*
 * Builds a white summary page of seven labels whose text, position and size come from the class's
 * resources: one general explanation, then three title and explanation pairs.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Summary page of the application settings group: JavaPOS, port emulator and OPOS.
	/// </summary>
	public class AppsettingsApp : BasePanelApp
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblExplanationAll;
		/// <summary>
		/// Public, unlike lblExplanationAll, so code outside the class can reach each title and
		/// explanation pair.
		/// </summary>
		public System.Windows.Forms.Label lblTitle1;
		public System.Windows.Forms.Label lblExplanation1;
		public System.Windows.Forms.Label lblTitle2;
		public System.Windows.Forms.Label lblExplanation2;
		public System.Windows.Forms.Label lblTitle3;
		public System.Windows.Forms.Label lblExplanation3;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check keeps Dispose from
				// touching null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base control always does its own
			// cleanup.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppsettingsApp));
			this.lblExplanationAll = new System.Windows.Forms.Label();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.lblExplanation1 = new System.Windows.Forms.Label();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.lblExplanation2 = new System.Windows.Forms.Label();
			this.lblTitle3 = new System.Windows.Forms.Label();
			this.lblExplanation3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblExplanationAll
			// 
			this.lblExplanationAll.AccessibleDescription = null;
			this.lblExplanationAll.AccessibleName = null;
			resources.ApplyResources(this.lblExplanationAll, "lblExplanationAll");
			this.lblExplanationAll.BackColor = System.Drawing.Color.Transparent;
			this.lblExplanationAll.Name = "lblExplanationAll";
			// 
			// lblTitle1
			// 
			this.lblTitle1.AccessibleDescription = null;
			this.lblTitle1.AccessibleName = null;
			resources.ApplyResources(this.lblTitle1, "lblTitle1");
			this.lblTitle1.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTitle1.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lblTitle1.Name = "lblTitle1";
			// 
			// lblExplanation1
			// 
			this.lblExplanation1.AccessibleDescription = null;
			this.lblExplanation1.AccessibleName = null;
			resources.ApplyResources(this.lblExplanation1, "lblExplanation1");
			this.lblExplanation1.BackColor = System.Drawing.Color.Transparent;
			this.lblExplanation1.Name = "lblExplanation1";
			// 
			// lblTitle2
			// 
			this.lblTitle2.AccessibleDescription = null;
			this.lblTitle2.AccessibleName = null;
			resources.ApplyResources(this.lblTitle2, "lblTitle2");
			this.lblTitle2.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTitle2.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lblTitle2.Name = "lblTitle2";
			// 
			// lblExplanation2
			// 
			this.lblExplanation2.AccessibleDescription = null;
			this.lblExplanation2.AccessibleName = null;
			resources.ApplyResources(this.lblExplanation2, "lblExplanation2");
			this.lblExplanation2.BackColor = System.Drawing.Color.Transparent;
			this.lblExplanation2.Name = "lblExplanation2";
			// 
			// lblTitle3
			// 
			this.lblTitle3.AccessibleDescription = null;
			this.lblTitle3.AccessibleName = null;
			resources.ApplyResources(this.lblTitle3, "lblTitle3");
			this.lblTitle3.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle3.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTitle3.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lblTitle3.Name = "lblTitle3";
			// 
			// lblExplanation3
			// 
			this.lblExplanation3.AccessibleDescription = null;
			this.lblExplanation3.AccessibleName = null;
			resources.ApplyResources(this.lblExplanation3, "lblExplanation3");
			this.lblExplanation3.BackColor = System.Drawing.Color.Transparent;
			this.lblExplanation3.Name = "lblExplanation3";
			// 
			// AppsettingsApp
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblExplanationAll);
			this.Controls.Add(this.lblTitle1);
			this.Controls.Add(this.lblExplanation1);
			this.Controls.Add(this.lblTitle2);
			this.Controls.Add(this.lblExplanation2);
			this.Controls.Add(this.lblTitle3);
			this.Controls.Add(this.lblExplanation3);
			this.Font = null;
			this.Name = "AppsettingsApp";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Holds only resource-driven title and explanation labels; FrmMain hides the pairs of the
		/// components that are not installed.
		/// </summary>
		public AppsettingsApp()
		{
			// Must run before any label is used; until then every label field is null.
			InitializeComponent();
		}
	}
}
