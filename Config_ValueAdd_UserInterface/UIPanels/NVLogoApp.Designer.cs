namespace Config_ValueAdd_UserInterface.UIPanels
{
	partial class NVLogoApp
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lstNVLogo;
		private System.Windows.Forms.ColumnHeader columnNo;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnSize;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnStore;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NVLogoApp));
			this.lstNVLogo = new System.Windows.Forms.ListView();
			this.columnNo = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnSize = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnStore = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstNVLogo
			// 
			this.lstNVLogo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnNo,
			this.columnName,
			this.columnSize});
			this.lstNVLogo.FullRowSelect = true;
			resources.ApplyResources(this.lstNVLogo, "lstNVLogo");
			this.lstNVLogo.MultiSelect = false;
			this.lstNVLogo.Name = "lstNVLogo";
			this.lstNVLogo.UseCompatibleStateImageBehavior = false;
			this.lstNVLogo.View = System.Windows.Forms.View.Details;
			// 
			// columnNo
			// 
			resources.ApplyResources(this.columnNo, "columnNo");
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			// 
			// columnSize
			// 
			resources.ApplyResources(this.columnSize, "columnSize");
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnStore
			// 
			resources.ApplyResources(this.btnStore, "btnStore");
			this.btnStore.Name = "btnStore";
			this.btnStore.UseVisualStyleBackColor = true;
			this.btnStore.Click += new System.EventHandler(this.btnStore_Click);
			// 
			// NVLogoApp
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.btnStore);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lstNVLogo);
			this.Name = "NVLogoApp";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
