/*
 * A white panel derived from BasePanelApp that shows three transparent labels whose text and
 * layout come from the class's resources. It has no behavior beyond building its controls in the
 * constructor and disposing them.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Summary description for CommonDataApp.
	/// </summary>
	public class CommonDataApp : BasePanelApp
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblExplanation1;
		private System.Windows.Forms.Label lblExplanationAll;
		/// <summary>
		/// Public, unlike the other two labels, so code outside the class can reach the title
		/// label.
		/// </summary>
		public System.Windows.Forms.Label lblTitle1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base class still releases its own
			// resources.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonDataApp));
			this.lblExplanation1 = new System.Windows.Forms.Label();
			this.lblExplanationAll = new System.Windows.Forms.Label();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblExplanation1
			// 
			this.lblExplanation1.AccessibleDescription = null;
			this.lblExplanation1.AccessibleName = null;
			resources.ApplyResources(this.lblExplanation1, "lblExplanation1");
			this.lblExplanation1.BackColor = System.Drawing.Color.Transparent;
			this.lblExplanation1.Name = "lblExplanation1";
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
			// CommonDataApp
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblExplanation1);
			this.Controls.Add(this.lblExplanationAll);
			this.Controls.Add(this.lblTitle1);
			this.Font = null;
			this.Name = "CommonDataApp";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CommonDataApp()
		{
			InitializeComponent();
		}
	}
}
