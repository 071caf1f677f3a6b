using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The NV Logo page: the images of the catalogue chosen to be stored in the printer's NV
	/// memory, in the order of their key codes (1, 2, ...), and the store into the printer on the
	/// port chosen on StarPort.
	/// </summary>
	public partial class NVLogoApp : BasePanelApp
	{
		/// <summary>
		/// The chosen logos; each FileName is its catalogue entry's CopyName, by which LoadXML finds
		/// the entry again.
		/// </summary>
		private ArrayList nvLogoList = new ArrayList();
		private Print pPrint = new Print();

		public NVLogoApp()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes each logo again from its catalogue entry, drops those whose entry is gone and lists
		/// the rest. The Image List page calls it after each change of the catalogue.
		/// </summary>
		public void LoadXML()
		{
			ArrayList logos = new ArrayList();
			ArrayList entries = ImageListApp.GetEntries();
			foreach (LogoData logo in nvLogoList)
			{
				foreach (ArrayList entry in entries)
				{
					if (ImageListApp.GetSetting(entry, "CopyName") == logo.FileName)
					{
						logos.Add(NewLogoData(ImageListApp.GetSetting(entry, "Name"), logo.FileName, ImageListApp.GetSetting(entry, "Width"), ImageListApp.GetSetting(entry, "Height"),
							ImageListApp.GetSetting(entry, "Convert"), ImageListApp.GetSetting(entry, "Para1"), ImageListApp.GetSetting(entry, "Para2"), ImageListApp.GetSetting(entry, "Para3")));
					}
				}
			}
			nvLogoList = logos;

			lstNVLogo.Items.Clear();
			foreach (LogoData logo in nvLogoList)
			{
				logo.Num = lstNVLogo.Items.Count + 1;
				ListViewItem item = lstNVLogo.Items.Add(logo.Num.ToString());
				item.SubItems.Add(logo.LogoName);
				item.SubItems.Add(logo.width.ToString() + " x " + logo.height.ToString());
			}
		}

		private static LogoData NewLogoData(string name, string copyName, string width, string height, string convert, string para1, string para2, string para3)
		{
			LogoData logo = new LogoData();
			logo.LogoName = name;
			logo.FileName = copyName;
			logo.width = Int32.Parse(width);
			logo.height = Int32.Parse(height);
			logo.convertkind = convert;
			logo.para1 = Int32.Parse(para1);
			logo.para2 = Int32.Parse(para2);
			logo.para3 = Int32.Parse(para3);
			return logo;
		}

		/// <summary>
		/// Adds the image chosen in the catalogue; the dialog itself says so when the catalogue is
		/// empty.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			FrmNVLogoAddImage frmNVLogoAddImage = new FrmNVLogoAddImage();
			frmNVLogoAddImage.ShowDialog(this);
			if (frmNVLogoAddImage.GetValid)
			{
				string strID = "", strCopyName = "", strHight = "", strWidth = "", strConvert = "", strPara1 = "", strPara2 = "", strPara3 = "", strOther = "";
				frmNVLogoAddImage.GetSelctImage(ref strID, ref strCopyName, ref strHight, ref strWidth, ref strConvert, ref strPara1, ref strPara2, ref strPara3,
					ref strOther, ref strOther, ref strOther);
				nvLogoList.Add(NewLogoData(frmNVLogoAddImage.getSelectImageName, strCopyName, strWidth, strHight, strConvert, strPara1, strPara2, strPara3));
				LoadXML();
			}
			frmNVLogoAddImage.Dispose();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lstNVLogo.SelectedItems.Count != 0)
			{
				nvLogoList.RemoveAt(lstNVLogo.SelectedItems[0].Index);
				LoadXML();
			}
		}

		/// <summary>
		/// Sends the define-NV-bit-image command of the current emulation (Star Line Mode: ESC FS q
		/// n, ESC/POS Mode: FS q n) with every logo as converted by FrmConvertImage: xL xH yL yH,
		/// the size in units of 8 dots, then the dots column by column from the left, each column's
		/// bytes from the top, the top dot in the high bit; dots beyond the image are white. As for
		/// the memory switches, the printer must report online first in Star Line Mode.
		/// </summary>
		private void btnStore_Click(object sender, EventArgs e)
		{
			string emu = StarPort.Instance.comboEmulation.SelectedItem.ToString();
			MemoryStream command = new MemoryStream();
			if (emu == "Star Line Mode")
			{
				command.WriteByte(0x1B);
			}
			command.Write(new byte[] { 0x1C, 0x71, (byte)nvLogoList.Count }, 0, 3);
			foreach (LogoData logo in nvLogoList)
			{
				FrmConvertImage frmConvertImage = new FrmConvertImage();
				frmConvertImage.Set(logo);
				Bitmap image = (Bitmap)frmConvertImage.picOut.Image;
				int x = (logo.width + 7) / 8;
				int y = (logo.height + 7) / 8;
				command.Write(new byte[] { (byte)(x % 256), (byte)(x / 256), (byte)(y % 256), (byte)(y / 256) }, 0, 4);
				for (int col = 0; col < x * 8; col++)
				{
					for (int row = 0; row < y * 8; row += 8)
					{
						int dots = 0;
						for (int bit = 0; bit < 8; bit++)
						{
							if ((col < logo.width) && (row + bit < logo.height) && (image.GetPixel(col, row + bit).ToArgb() == Color.Black.ToArgb()))
							{
								dots |= 0x80 >> bit;
							}
						}
						command.WriteByte((byte)dots);
					}
				}
				frmConvertImage.Dispose();
			}

			bool stored = pPrint.SetPrintTest("NVLogo") && ((emu != "Star Line Mode") || pPrint.GetStatus()) && pPrint.WritePrintTest(command.ToArray());
			pPrint.ReleasePortTest();
			if (stored)
			{
				MessageBox.Show(ResCommonStrings.NVLogo_StoreComplete, ResCommonStrings.Complete2, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(ResCommonStrings.NVLogo_CantStore, ResCommonStrings.Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
