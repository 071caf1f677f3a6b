namespace Config_ValueAdd_UserInterface.UIPanels
{
	partial class FrmConvertImage
	{
		System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.PictureBox picOut;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConvertImage));
			this.picOut = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picOut)).BeginInit();
			this.SuspendLayout();
			// 
			// picOut
			// 
			resources.ApplyResources(this.picOut, "picOut");
			this.picOut.BackColor = System.Drawing.Color.White;
			this.picOut.Name = "picOut";
			this.picOut.TabStop = false;
			// 
			// FrmConvertImage
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.picOut);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConvertImage";
			((System.ComponentModel.ISupportInitialize)(this.picOut)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
