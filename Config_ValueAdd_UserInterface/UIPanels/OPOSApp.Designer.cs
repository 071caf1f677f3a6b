namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class OPOSApp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lstCashDrawerView;
        private System.Windows.Forms.ListView lstPosPrinerView;
        private System.Windows.Forms.Button btnCashDraweAddNew;
        private System.Windows.Forms.Button btnCashDrawerDelete;
        private System.Windows.Forms.Button btnCashDrawerConfig;
        private System.Windows.Forms.Button btnCashDrawerChkHealth;
        private System.Windows.Forms.Button btnPrinterChkHealth;
        private System.Windows.Forms.Button btnPrinterConfig;
        private System.Windows.Forms.Button btnPrinterDelete;
        private System.Windows.Forms.Button btnPrinterAddNew;
        private System.Windows.Forms.Label lblCashDrawer;
        private System.Windows.Forms.Label lblPosPrinter;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.ListView lstMICRView;
        private System.Windows.Forms.Button btnMICRAddNew;
        private System.Windows.Forms.Button btnMICRDelete;
        private System.Windows.Forms.Button btnMICRConfig;
        private System.Windows.Forms.Button btnMICRChkHealth;
        private System.Windows.Forms.Label lblMICR;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPOSApp));
            this.lstCashDrawerView = new System.Windows.Forms.ListView();
            this.lstPosPrinerView = new System.Windows.Forms.ListView();
            this.btnCashDraweAddNew = new System.Windows.Forms.Button();
            this.btnCashDrawerDelete = new System.Windows.Forms.Button();
            this.btnCashDrawerConfig = new System.Windows.Forms.Button();
            this.btnCashDrawerChkHealth = new System.Windows.Forms.Button();
            this.btnPrinterChkHealth = new System.Windows.Forms.Button();
            this.btnPrinterConfig = new System.Windows.Forms.Button();
            this.btnPrinterDelete = new System.Windows.Forms.Button();
            this.btnPrinterAddNew = new System.Windows.Forms.Button();
            this.lblCashDrawer = new System.Windows.Forms.Label();
            this.lblPosPrinter = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.lstMICRView = new System.Windows.Forms.ListView();
            this.btnMICRAddNew = new System.Windows.Forms.Button();
            this.btnMICRDelete = new System.Windows.Forms.Button();
            this.btnMICRConfig = new System.Windows.Forms.Button();
            this.btnMICRChkHealth = new System.Windows.Forms.Button();
            this.lblMICR = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstCashDrawerView
            // 
            resources.ApplyResources(this.lstCashDrawerView, "lstCashDrawerView");
            this.lstCashDrawerView.FullRowSelect = true;
            this.lstCashDrawerView.Name = "lstCashDrawerView";
            this.lstCashDrawerView.UseCompatibleStateImageBehavior = false;
            this.lstCashDrawerView.View = System.Windows.Forms.View.Details;
            this.lstCashDrawerView.SelectedIndexChanged += new System.EventHandler(this.lstCashDrawerView_SelectedIndexChanged);
            this.lstCashDrawerView.Enter += new System.EventHandler(this.lstCashDrawerView_Enter);
            // 
            // lstPosPrinerView
            // 
            resources.ApplyResources(this.lstPosPrinerView, "lstPosPrinerView");
            this.lstPosPrinerView.FullRowSelect = true;
            this.lstPosPrinerView.Name = "lstPosPrinerView";
            this.lstPosPrinerView.UseCompatibleStateImageBehavior = false;
            this.lstPosPrinerView.View = System.Windows.Forms.View.Details;
            this.lstPosPrinerView.SelectedIndexChanged += new System.EventHandler(this.lstPosPrinerView_SelectedIndexChanged);
            this.lstPosPrinerView.Leave += new System.EventHandler(this.lstPosPrinerView_Leave);
            this.lstPosPrinerView.Enter += new System.EventHandler(this.lstPosPrinerView_Enter);
            // 
            // btnCashDraweAddNew
            // 
            resources.ApplyResources(this.btnCashDraweAddNew, "btnCashDraweAddNew");
            this.btnCashDraweAddNew.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCashDraweAddNew.Name = "btnCashDraweAddNew";
            this.btnCashDraweAddNew.UseVisualStyleBackColor = true;
            this.btnCashDraweAddNew.Click += new System.EventHandler(this.btnCashDraweAddNew_Click);
            // 
            // btnCashDrawerDelete
            // 
            resources.ApplyResources(this.btnCashDrawerDelete, "btnCashDrawerDelete");
            this.btnCashDrawerDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCashDrawerDelete.Name = "btnCashDrawerDelete";
            this.btnCashDrawerDelete.UseVisualStyleBackColor = true;
            this.btnCashDrawerDelete.Click += new System.EventHandler(this.btnCashDrawerDelete_Click);
            // 
            // btnCashDrawerConfig
            // 
            resources.ApplyResources(this.btnCashDrawerConfig, "btnCashDrawerConfig");
            this.btnCashDrawerConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCashDrawerConfig.Name = "btnCashDrawerConfig";
            this.btnCashDrawerConfig.UseVisualStyleBackColor = true;
            this.btnCashDrawerConfig.Click += new System.EventHandler(this.btnCashDrawerConfig_Click);
            // 
            // btnCashDrawerChkHealth
            // 
            resources.ApplyResources(this.btnCashDrawerChkHealth, "btnCashDrawerChkHealth");
            this.btnCashDrawerChkHealth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCashDrawerChkHealth.Name = "btnCashDrawerChkHealth";
            this.btnCashDrawerChkHealth.UseVisualStyleBackColor = true;
            this.btnCashDrawerChkHealth.Click += new System.EventHandler(this.btnCashDrawerChkHealth_Click);
            // 
            // btnPrinterChkHealth
            // 
            resources.ApplyResources(this.btnPrinterChkHealth, "btnPrinterChkHealth");
            this.btnPrinterChkHealth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrinterChkHealth.Name = "btnPrinterChkHealth";
            this.btnPrinterChkHealth.UseVisualStyleBackColor = true;
            this.btnPrinterChkHealth.Click += new System.EventHandler(this.btnPrinterChkHealth_Click);
            // 
            // btnPrinterConfig
            // 
            resources.ApplyResources(this.btnPrinterConfig, "btnPrinterConfig");
            this.btnPrinterConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrinterConfig.Name = "btnPrinterConfig";
            this.btnPrinterConfig.UseVisualStyleBackColor = true;
            this.btnPrinterConfig.Click += new System.EventHandler(this.btnPrinterConfig_Click);
            // 
            // btnPrinterDelete
            // 
            resources.ApplyResources(this.btnPrinterDelete, "btnPrinterDelete");
            this.btnPrinterDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrinterDelete.Name = "btnPrinterDelete";
            this.btnPrinterDelete.UseVisualStyleBackColor = true;
            this.btnPrinterDelete.Click += new System.EventHandler(this.btnPrinterDelete_Click);
            // 
            // btnPrinterAddNew
            // 
            resources.ApplyResources(this.btnPrinterAddNew, "btnPrinterAddNew");
            this.btnPrinterAddNew.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrinterAddNew.Name = "btnPrinterAddNew";
            this.btnPrinterAddNew.UseVisualStyleBackColor = true;
            this.btnPrinterAddNew.Click += new System.EventHandler(this.btnPrinterAddNew_Click);
            // 
            // lblCashDrawer
            // 
            resources.ApplyResources(this.lblCashDrawer, "lblCashDrawer");
            this.lblCashDrawer.BackColor = System.Drawing.Color.Transparent;
            this.lblCashDrawer.Name = "lblCashDrawer";
            // 
            // lblPosPrinter
            // 
            resources.ApplyResources(this.lblPosPrinter, "lblPosPrinter");
            this.lblPosPrinter.BackColor = System.Drawing.Color.Transparent;
            this.lblPosPrinter.Name = "lblPosPrinter";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseClick);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = false;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // lstMICRView
            // 
            resources.ApplyResources(this.lstMICRView, "lstMICRView");
            this.lstMICRView.FullRowSelect = true;
            this.lstMICRView.Name = "lstMICRView";
            this.lstMICRView.UseCompatibleStateImageBehavior = false;
            this.lstMICRView.View = System.Windows.Forms.View.Details;
            this.lstMICRView.SelectedIndexChanged += new System.EventHandler(this.lstMICRView_SelectedIndexChanged);
            this.lstMICRView.Enter += new System.EventHandler(this.lstMICRView_Enter);
            // 
            // btnMICRAddNew
            // 
            resources.ApplyResources(this.btnMICRAddNew, "btnMICRAddNew");
            this.btnMICRAddNew.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMICRAddNew.Name = "btnMICRAddNew";
            this.btnMICRAddNew.UseVisualStyleBackColor = true;
            this.btnMICRAddNew.Click += new System.EventHandler(this.btnMICRAddNew_Click);
            // 
            // btnMICRDelete
            // 
            resources.ApplyResources(this.btnMICRDelete, "btnMICRDelete");
            this.btnMICRDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMICRDelete.Name = "btnMICRDelete";
            this.btnMICRDelete.UseVisualStyleBackColor = true;
            this.btnMICRDelete.Click += new System.EventHandler(this.btnMICRDelete_Click);
            // 
            // btnMICRConfig
            // 
            resources.ApplyResources(this.btnMICRConfig, "btnMICRConfig");
            this.btnMICRConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMICRConfig.Name = "btnMICRConfig";
            this.btnMICRConfig.UseVisualStyleBackColor = true;
            this.btnMICRConfig.Click += new System.EventHandler(this.btnMICRConfig_Click);
            // 
            // btnMICRChkHealth
            // 
            resources.ApplyResources(this.btnMICRChkHealth, "btnMICRChkHealth");
            this.btnMICRChkHealth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMICRChkHealth.Name = "btnMICRChkHealth";
            this.btnMICRChkHealth.UseVisualStyleBackColor = true;
            this.btnMICRChkHealth.Click += new System.EventHandler(this.btnMICRChkHealth_Click);
            // 
            // lblMICR
            // 
            resources.ApplyResources(this.lblMICR, "lblMICR");
            this.lblMICR.BackColor = System.Drawing.Color.Transparent;
            this.lblMICR.Name = "lblMICR";
            // 
            // OPOSApp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.lstMICRView);
            this.Controls.Add(this.btnMICRAddNew);
            this.Controls.Add(this.btnMICRDelete);
            this.Controls.Add(this.btnMICRConfig);
            this.Controls.Add(this.btnMICRChkHealth);
            this.Controls.Add(this.lblMICR);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lstCashDrawerView);
            this.Controls.Add(this.lstPosPrinerView);
            this.Controls.Add(this.btnCashDraweAddNew);
            this.Controls.Add(this.btnCashDrawerDelete);
            this.Controls.Add(this.btnCashDrawerConfig);
            this.Controls.Add(this.btnCashDrawerChkHealth);
            this.Controls.Add(this.btnPrinterChkHealth);
            this.Controls.Add(this.btnPrinterConfig);
            this.Controls.Add(this.btnPrinterDelete);
            this.Controls.Add(this.btnPrinterAddNew);
            this.Controls.Add(this.lblCashDrawer);
            this.Controls.Add(this.lblPosPrinter);
            this.Name = "OPOSApp";
            this.Load += new System.EventHandler(this.OPOSApp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
