/*
 * Displays values held in the static StarPortEmpV fields: a queue name or an interface name
 * depending on strFrom, an emulation mode text, and the default configuration file path.
 * getInformation fills all rows and setFilePath refreshes just the path, so both show whatever
 * StarPortEmpV held at the moment of the call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Panel showing the queue or interface name, emulation and configuration file path.
	/// </summary>
	public class InformationApp : BasePanelApp
	{
        /// <summary>
        /// Each label ending in V gets its text in code; the queue and interface label pairs are
        /// shown or hidden together so only one name row is visible.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblQueueName;
        private System.Windows.Forms.Label lblVPEName;
        private System.Windows.Forms.Label lblEmulation;
        private System.Windows.Forms.Label lblEmulationV;
        private System.Windows.Forms.Label lblVPENameV;
        private System.Windows.Forms.Label lblQueueNameV;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Label lblFilePathV;

		#region Constructor and Destructor

		// Constructor
		public InformationApp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// A strFrom other than "PrinterDriver" or "VPE" leaves the name rows and emulation text as
        /// they were and updates only the path. Queue entries always read Star Line Mode; for VPE
        /// only the exact value "ESC" gives ESC/POS Mode.
        /// </summary>
        public void getInformation()
        {
            if (StarPortEmpV.strFrom == "PrinterDriver")
            {
                lblQueueName.Visible = true;
                lblQueueNameV.Visible = true;
                lblVPEName.Visible = false;
                lblVPENameV.Visible = false;
                lblQueueNameV.Text = StarPortEmpV.strQueueName.ToString();

                lblEmulationV.Text = "Star Line Mode";
               
            }
            if (StarPortEmpV.strFrom == "VPE")
            {
                lblQueueName.Visible = false;
                lblQueueNameV.Visible = false;
                lblVPEName.Visible = true;
                lblVPENameV.Visible = true;
                lblVPENameV.Text = StarPortEmpV.strInterfaceName.ToString();

                if (StarPortEmpV.strEmulation == "ESC")
                {
                    lblEmulationV.Text = "ESC/POS Mode";
                }
                else
                {
                    lblEmulationV.Text = "Star Line Mode";
                }
            }
            lblFilePathV.Text = StarPortEmpV.strDefaultConfigLocation;

        }

        /// <summary>
        /// Changes only the path label, leaving the name and emulation rows untouched.
        /// </summary>
        public void setFilePath()
        {
            lblFilePathV.Text = StarPortEmpV.strDefaultConfigLocation;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationApp));
            this.lblQueueName = new System.Windows.Forms.Label();
            this.lblVPEName = new System.Windows.Forms.Label();
            this.lblEmulation = new System.Windows.Forms.Label();
            this.lblEmulationV = new System.Windows.Forms.Label();
            this.lblVPENameV = new System.Windows.Forms.Label();
            this.lblQueueNameV = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.lblFilePathV = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblQueueName
            // 
            this.lblQueueName.AccessibleDescription = null;
            this.lblQueueName.AccessibleName = null;
            resources.ApplyResources(this.lblQueueName, "lblQueueName");
            this.lblQueueName.BackColor = System.Drawing.Color.Transparent;
            this.lblQueueName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblQueueName.Name = "lblQueueName";
            // 
            // lblVPEName
            // 
            this.lblVPEName.AccessibleDescription = null;
            this.lblVPEName.AccessibleName = null;
            resources.ApplyResources(this.lblVPEName, "lblVPEName");
            this.lblVPEName.BackColor = System.Drawing.Color.Transparent;
            this.lblVPEName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblVPEName.Name = "lblVPEName";
            // 
            // lblEmulation
            // 
            this.lblEmulation.AccessibleDescription = null;
            this.lblEmulation.AccessibleName = null;
            resources.ApplyResources(this.lblEmulation, "lblEmulation");
            this.lblEmulation.BackColor = System.Drawing.Color.Transparent;
            this.lblEmulation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblEmulation.Name = "lblEmulation";
            // 
            // lblEmulationV
            // 
            this.lblEmulationV.AccessibleDescription = null;
            this.lblEmulationV.AccessibleName = null;
            resources.ApplyResources(this.lblEmulationV, "lblEmulationV");
            this.lblEmulationV.BackColor = System.Drawing.Color.Transparent;
            this.lblEmulationV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblEmulationV.Name = "lblEmulationV";
            // 
            // lblVPENameV
            // 
            this.lblVPENameV.AccessibleDescription = null;
            this.lblVPENameV.AccessibleName = null;
            resources.ApplyResources(this.lblVPENameV, "lblVPENameV");
            this.lblVPENameV.BackColor = System.Drawing.Color.Transparent;
            this.lblVPENameV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblVPENameV.Name = "lblVPENameV";
            // 
            // lblQueueNameV
            // 
            this.lblQueueNameV.AccessibleDescription = null;
            this.lblQueueNameV.AccessibleName = null;
            resources.ApplyResources(this.lblQueueNameV, "lblQueueNameV");
            this.lblQueueNameV.BackColor = System.Drawing.Color.Transparent;
            this.lblQueueNameV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblQueueNameV.Name = "lblQueueNameV";
            // 
            // lblFilePath
            // 
            this.lblFilePath.AccessibleDescription = null;
            this.lblFilePath.AccessibleName = null;
            resources.ApplyResources(this.lblFilePath, "lblFilePath");
            this.lblFilePath.BackColor = System.Drawing.Color.Transparent;
            this.lblFilePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFilePath.Name = "lblFilePath";
            // 
            // lblFilePathV
            // 
            this.lblFilePathV.AccessibleDescription = null;
            this.lblFilePathV.AccessibleName = null;
            resources.ApplyResources(this.lblFilePathV, "lblFilePathV");
            this.lblFilePathV.BackColor = System.Drawing.Color.Transparent;
            this.lblFilePathV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFilePathV.Name = "lblFilePathV";
            // 
            // InformationApp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblFilePathV);
            this.Controls.Add(this.lblEmulationV);
            this.Controls.Add(this.lblVPENameV);
            this.Controls.Add(this.lblQueueNameV);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.lblEmulation);
            this.Controls.Add(this.lblVPEName);
            this.Controls.Add(this.lblQueueName);
            this.Font = null;
            this.Name = "InformationApp";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
