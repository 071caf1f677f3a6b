namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class DelimiterApp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelimiterApp));
            this.groupBoxDelimiter = new System.Windows.Forms.GroupBox();
            this.txtboxNumberOfLine = new System.Windows.Forms.TextBox();
            this.chkboxFF = new System.Windows.Forms.CheckBox();
            this.chkboxCutFeed = new System.Windows.Forms.CheckBox();
            this.chkboxConsecutiveLF = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRestoreDefaults = new System.Windows.Forms.Button();
            this.groupBoxDelimiter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDelimiter
            // 
            this.groupBoxDelimiter.BackColor = System.Drawing.Color.White;
            this.groupBoxDelimiter.Controls.Add(this.txtboxNumberOfLine);
            this.groupBoxDelimiter.Controls.Add(this.chkboxFF);
            this.groupBoxDelimiter.Controls.Add(this.chkboxCutFeed);
            this.groupBoxDelimiter.Controls.Add(this.chkboxConsecutiveLF);
            resources.ApplyResources(this.groupBoxDelimiter, "groupBoxDelimiter");
            this.groupBoxDelimiter.Name = "groupBoxDelimiter";
            this.groupBoxDelimiter.TabStop = false;
            // 
            // txtboxNumberOfLine
            // 
            resources.ApplyResources(this.txtboxNumberOfLine, "txtboxNumberOfLine");
            this.txtboxNumberOfLine.Name = "txtboxNumberOfLine";
            this.txtboxNumberOfLine.TextChanged += new System.EventHandler(this.txtboxNumberOfLine_TextChanged);
            // 
            // chkboxFF
            // 
            resources.ApplyResources(this.chkboxFF, "chkboxFF");
            this.chkboxFF.Checked = true;
            this.chkboxFF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkboxFF.Name = "chkboxFF";
            this.chkboxFF.UseVisualStyleBackColor = true;
            this.chkboxFF.CheckedChanged += new System.EventHandler(this.chkboxFF_CheckedChanged);
            // 
            // chkboxCutFeed
            // 
            resources.ApplyResources(this.chkboxCutFeed, "chkboxCutFeed");
            this.chkboxCutFeed.Checked = true;
            this.chkboxCutFeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkboxCutFeed.Name = "chkboxCutFeed";
            this.chkboxCutFeed.UseVisualStyleBackColor = true;
            this.chkboxCutFeed.CheckedChanged += new System.EventHandler(this.chkboxCutFeed_CheckedChanged);
            // 
            // chkboxConsecutiveLF
            // 
            resources.ApplyResources(this.chkboxConsecutiveLF, "chkboxConsecutiveLF");
            this.chkboxConsecutiveLF.Name = "chkboxConsecutiveLF";
            this.chkboxConsecutiveLF.UseVisualStyleBackColor = true;
            this.chkboxConsecutiveLF.CheckedChanged += new System.EventHandler(this.chkboxConsecutiveLF_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // btnRestoreDefaults
            // 
            resources.ApplyResources(this.btnRestoreDefaults, "btnRestoreDefaults");
            this.btnRestoreDefaults.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.UseVisualStyleBackColor = false;
            this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
            // 
            // DelimiterApp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRestoreDefaults);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxDelimiter);
            this.Name = "DelimiterApp";
            this.groupBoxDelimiter.ResumeLayout(false);
            this.groupBoxDelimiter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDelimiter;
        private System.Windows.Forms.CheckBox chkboxConsecutiveLF;
        private System.Windows.Forms.CheckBox chkboxFF;
        private System.Windows.Forms.CheckBox chkboxCutFeed;
        private System.Windows.Forms.TextBox txtboxNumberOfLine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRestoreDefaults;
    }
}
