namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class ImagePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePanel));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeaderImageName = new System.Windows.Forms.ColumnHeader();
            this.columnID = new System.Windows.Forms.ColumnHeader();
            this.columnCopyName = new System.Windows.Forms.ColumnHeader();
            this.columnImageHeight = new System.Windows.Forms.ColumnHeader();
            this.columnImageWidth = new System.Windows.Forms.ColumnHeader();
            this.columnConvertKind = new System.Windows.Forms.ColumnHeader();
            this.columnPara1 = new System.Windows.Forms.ColumnHeader();
            this.columnPara2 = new System.Windows.Forms.ColumnHeader();
            this.columnPara3 = new System.Windows.Forms.ColumnHeader();
            this.columnColorType = new System.Windows.Forms.ColumnHeader();
            this.columnConvertData = new System.Windows.Forms.ColumnHeader();
            this.columnImageType = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.lblSelect = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.lblPreview = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AccessibleDescription = null;
            this.listView1.AccessibleName = null;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.BackgroundImage = null;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderImageName,
            this.columnID,
            this.columnCopyName,
            this.columnImageHeight,
            this.columnImageWidth,
            this.columnConvertKind,
            this.columnPara1,
            this.columnPara2,
            this.columnPara3,
            this.columnColorType,
            this.columnConvertData,
            this.columnImageType,
            this.columnSize});
            this.listView1.Font = null;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeaderImageName
            // 
            resources.ApplyResources(this.columnHeaderImageName, "columnHeaderImageName");
            // 
            // columnID
            // 
            resources.ApplyResources(this.columnID, "columnID");
            // 
            // columnCopyName
            // 
            resources.ApplyResources(this.columnCopyName, "columnCopyName");
            // 
            // columnImageHeight
            // 
            resources.ApplyResources(this.columnImageHeight, "columnImageHeight");
            // 
            // columnImageWidth
            // 
            resources.ApplyResources(this.columnImageWidth, "columnImageWidth");
            // 
            // columnConvertKind
            // 
            resources.ApplyResources(this.columnConvertKind, "columnConvertKind");
            // 
            // columnPara1
            // 
            resources.ApplyResources(this.columnPara1, "columnPara1");
            // 
            // columnPara2
            // 
            resources.ApplyResources(this.columnPara2, "columnPara2");
            // 
            // columnPara3
            // 
            resources.ApplyResources(this.columnPara3, "columnPara3");
            // 
            // columnColorType
            // 
            resources.ApplyResources(this.columnColorType, "columnColorType");
            // 
            // columnConvertData
            // 
            resources.ApplyResources(this.columnConvertData, "columnConvertData");
            // 
            // columnImageType
            // 
            resources.ApplyResources(this.columnImageType, "columnImageType");
            // 
            // columnSize
            // 
            resources.ApplyResources(this.columnSize, "columnSize");
            // 
            // lblSelect
            // 
            this.lblSelect.AccessibleDescription = null;
            this.lblSelect.AccessibleName = null;
            resources.ApplyResources(this.lblSelect, "lblSelect");
            this.lblSelect.Name = "lblSelect";
            // 
            // picPreview
            // 
            this.picPreview.AccessibleDescription = null;
            this.picPreview.AccessibleName = null;
            resources.ApplyResources(this.picPreview, "picPreview");
            this.picPreview.BackColor = System.Drawing.Color.LightSteelBlue;
            this.picPreview.BackgroundImage = null;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPreview.Font = null;
            this.picPreview.ImageLocation = null;
            this.picPreview.Name = "picPreview";
            this.picPreview.TabStop = false;
            // 
            // lblPreview
            // 
            this.lblPreview.AccessibleDescription = null;
            this.lblPreview.AccessibleName = null;
            resources.ApplyResources(this.lblPreview, "lblPreview");
            this.lblPreview.Font = null;
            this.lblPreview.Name = "lblPreview";
            // 
            // ImagePanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.listView1);
            this.Font = null;
            this.Name = "ImagePanel";
            this.Load += new System.EventHandler(this.ImagePanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.ColumnHeader columnHeaderImageName;
        private System.Windows.Forms.ColumnHeader columnID;
        private System.Windows.Forms.ColumnHeader columnCopyName;
        private System.Windows.Forms.ColumnHeader columnImageHeight;
        private System.Windows.Forms.ColumnHeader columnImageWidth;
        private System.Windows.Forms.ColumnHeader columnConvertKind;
        private System.Windows.Forms.ColumnHeader columnPara1;
        private System.Windows.Forms.ColumnHeader columnPara2;
        private System.Windows.Forms.ColumnHeader columnPara3;
        private System.Windows.Forms.ColumnHeader columnColorType;
        private System.Windows.Forms.ColumnHeader columnConvertData;
        private System.Windows.Forms.ColumnHeader columnImageType;
        private System.Windows.Forms.ColumnHeader columnSize;
    }
}
