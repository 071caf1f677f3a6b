namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class EthSetupApp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthSetupApp));
            this.lblExplanation = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.listViewServer = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnSubnet = new System.Windows.Forms.ColumnHeader();
            this.columnGateway = new System.Windows.Forms.ColumnHeader();
            this.columnMainVersion = new System.Windows.Forms.ColumnHeader();
            this.columnBootVersion = new System.Windows.Forms.ColumnHeader();
            this.columnDhcpBootp = new System.Windows.Forms.ColumnHeader();
            this.columnRarp = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblExplanation
            // 
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.Name = "lblExplanation";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listViewServer
            // 
            resources.ApplyResources(this.listViewServer, "listViewServer");
            this.listViewServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnMacAddress,
            this.columnIpAddress,
            this.columnSubnet,
            this.columnGateway,
            this.columnMainVersion,
            this.columnBootVersion,
            this.columnDhcpBootp,
            this.columnRarp});
            this.listViewServer.FullRowSelect = true;
            this.listViewServer.MultiSelect = false;
            this.listViewServer.Name = "listViewServer";
            this.listViewServer.UseCompatibleStateImageBehavior = false;
            this.listViewServer.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // columnMacAddress
            // 
            resources.ApplyResources(this.columnMacAddress, "columnMacAddress");
            // 
            // columnIpAddress
            // 
            resources.ApplyResources(this.columnIpAddress, "columnIpAddress");
            // 
            // columnSubnet
            // 
            resources.ApplyResources(this.columnSubnet, "columnSubnet");
            // 
            // columnGateway
            // 
            resources.ApplyResources(this.columnGateway, "columnGateway");
            // 
            // columnMainVersion
            // 
            resources.ApplyResources(this.columnMainVersion, "columnMainVersion");
            // 
            // columnBootVersion
            // 
            resources.ApplyResources(this.columnBootVersion, "columnBootVersion");
            // 
            // columnDhcpBootp
            // 
            resources.ApplyResources(this.columnDhcpBootp, "columnDhcpBootp");
            // 
            // columnRarp
            // 
            resources.ApplyResources(this.columnRarp, "columnRarp");
            // 
            // EthSetupApp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.listViewServer);
            this.Name = "EthSetupApp";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView listViewServer;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIpAddress;
        private System.Windows.Forms.ColumnHeader columnSubnet;
        private System.Windows.Forms.ColumnHeader columnGateway;
        private System.Windows.Forms.ColumnHeader columnMainVersion;
        private System.Windows.Forms.ColumnHeader columnBootVersion;
        private System.Windows.Forms.ColumnHeader columnDhcpBootp;
        private System.Windows.Forms.ColumnHeader columnRarp;
    }
}
