/*
 * A fixed dialog that lets the user pick an image from imagePanel1 and hands its details back to
 * the caller. Clicking the use button copies the selected name and eleven attribute strings out of
 * the panel into fields and records whether that worked. After the dialog closes, the caller reads
 * GetValid, getSelectImageName and GetSelctImage.
 */
using System;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// NV Logo AddImage Form
	/// </summary>
	public partial class FrmNVLogoAddImage
	{
		string addImageName;
		bool validData = false;

		string strSelect_ID = "";
		string strSelect_CopyName = "";
		string strSelect_Hight = "";
		string strSelect_Width = "";
		string strSelect_Convert = "";
		string strSelect_Para1 = "";
		string strSelect_Para2 = "";
		string strSelect_Para3 = "";
		string strSelect_ColorType = "";
		string strSelect_BlackData = "";
		string strSelect_ImageType = "";


/// <summary>
/// constructor
/// </summary>
		public FrmNVLogoAddImage()
		{			
			InitializeComponent();

		}

/// <summary>
/// Event handler for the form.
/// </summary>
		private void FrmNVLogoAddImage_Load(object sender, System.EventArgs e)
		{
			// An empty panel leaves nothing to choose, so the error is shown and the form closes
			// during Load with GetValid still false.
			if(imagePanel1.ItemCount == 0)
			{
				//imagePanel1 load error check
				System.Windows.Forms.MessageBox.Show(ResCommonStrings.ImageList_NoList, ResCommonStrings.Err, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				Close();
			}
		}

/// <summary>
/// Event handler for button.
/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Cancel, so the caller also sees a cancelled dialog.
			validData = false;
			this.Close();
		}

/// <summary>
/// Event handler for button.
/// </summary>
		private void btnUse_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The name is read before GetImageInfo, so if that call throws, getSelectImageName
				// can return the new name while GetValid is false.
				addImageName = imagePanel1.SelectItemName;
				imagePanel1.GetImageInfo(	ref strSelect_ID,
											ref strSelect_CopyName,
											ref strSelect_Hight,
											ref strSelect_Width,
											ref strSelect_Convert,
											ref strSelect_Para1,
											ref strSelect_Para2,
											ref strSelect_Para3,
											ref strSelect_ColorType,
											ref strSelect_BlackData,
											ref strSelect_ImageType);
				validData = true;
			}
			catch
			{
				validData = false;
			}
		}

		/// <summary>
		/// Copies the eleven cached values into the caller's variables. They stay empty strings
		/// until a use click fills them, so check GetValid first.
		/// </summary>
		public void GetSelctImage(	ref string strAdd_ID,
									ref string strAdd_CopyName,
									ref string strAdd_Hight,
									ref string strAdd_Width,
									ref string strAdd_Convert,
									ref string strAdd_Para1,
									ref string strAdd_Para2,
									ref string strAdd_Para3,
									ref string strAdd_ColorType,
									ref string strAdd_BlackData,
									ref string strAdd_ImageType)
		{
			strAdd_ID = strSelect_ID;
			strAdd_CopyName = strSelect_CopyName;
			strAdd_Hight = strSelect_Hight;
			strAdd_Width =	strSelect_Width;
			strAdd_Convert = strSelect_Convert;
			strAdd_Para1 = strSelect_Para1;
			strAdd_Para2 = strSelect_Para2;
			strAdd_Para3 = strSelect_Para3;
			strAdd_ColorType = strSelect_ColorType;
			strAdd_BlackData = strSelect_BlackData;
			strAdd_ImageType = strSelect_ImageType;
		}

		public bool GetValid
		{
			get
			{
				return validData;
			}
		}
		public string getSelectImageName
		{
			get
			{
				return addImageName;
			}
		}

	}

}
