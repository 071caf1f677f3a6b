using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The Image List page: the catalogue of images (configuration/Images/Image1..N of the file in
	/// registry "Imagelist Path") and their copies in the folder "Imagelist Directory", listed and
	/// previewed by ImagePanel, which reads both paths.
	/// </summary>
	public partial class ImageListApp : BasePanelApp
	{
		private const String ImageTag = "configuration/Images";

		public delegate void NVLogoUICallEvnetHandler();

		private NVLogoUICallEvnetHandler nvLogoRedraw;
		private static xmlInformation xmlInfo = new xmlInformation();

		public ImageListApp()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The NV logo page is told to reload after each change of the catalogue. FrmValueAdd sets
		/// no handler.
		/// </summary>
		public void SetNVLogoUIRedrawEvent(NVLogoUICallEvnetHandler handler)
		{
			nvLogoRedraw = handler;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				AddImage(openFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Copies the file into the image folder as "ID + extension", the ID one above the highest
		/// in the catalogue, and appends its entry: the file's name, its size in dots, dithered
		/// around the middle level, for the receipt.
		/// </summary>
		private void AddImage(string fileName)
		{
			int width, height;
			using (Image image = Image.FromFile(fileName))
			{
				width = image.Width;
				height = image.Height;
			}

			ArrayList entries = GetEntries();
			int id = 0;
			foreach (ArrayList entry in entries)
			{
				id = Math.Max(id, Int32.Parse(GetSetting(entry, "ID")));
			}
			id++;
			string copyName = id.ToString() + Path.GetExtension(fileName);
			File.Copy(fileName, Path.Combine(ImagePanel.ImageListFolderPath, copyName), true);

			string[] names = { "Name", "ID", "CopyName", "Height", "Width", "Convert", "Para1", "Para2", "Para3", "ColorType", "Black Data", "ImageType" };
			string[] values = { Path.GetFileNameWithoutExtension(fileName), id.ToString(), copyName, height.ToString(), width.ToString(), "Dither", "128", "0", "0", "Black", "", "Receipt" };
			ArrayList settings = new ArrayList();
			for (int i = 0; i < names.Length; i++)
			{
				settings.Add(new xmlInformation.DefaultConfigList1(names[i], "string", values[i]));
			}
			AddEntry(entries.Count + 1, settings);
			Reload();
		}

		/// <summary>
		/// After the question, removes the selected image's copy and its entry; the entries after it
		/// move up one number, since ImagePanel reads them as Image1..N without a gap.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			string name = imagePanel1.SelectItemName;
			if ((name == "") || (MessageBox.Show(ResCommonStrings.ImageList_DeleteImage.Replace("Name", name), ResCommonStrings.Del,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
			{
				return;
			}

			string id = "", copyName = "", other = "";
			imagePanel1.GetImageInfo(ref id, ref copyName, ref other, ref other, ref other, ref other, ref other, ref other, ref other, ref other, ref other);

			ArrayList entries = GetEntries();
			xmlInfo.deleteListFromXml(ImagePanel.ImageListXMLPath, ImageTag);
			int number = 0;
			foreach (ArrayList entry in entries)
			{
				if (GetSetting(entry, "ID") != id)
				{
					number++;
					AddEntry(number, entry);
				}
			}
			File.Delete(Path.Combine(ImagePanel.ImageListFolderPath, copyName));
			Reload();
		}

		/// <summary>
		/// Lists the catalogue again, marks the value-add settings changed and lets the NV logo page
		/// follow.
		/// </summary>
		private void Reload()
		{
			imagePanel1.LoadXML();
			StarPortEmpV.Instance.isModifiedItems = true;
			if (nvLogoRedraw != null)
			{
				nvLogoRedraw();
			}
		}

		private static void AddEntry(int number, ArrayList settings)
		{
			xmlInfo.add1ElementToXML(ImagePanel.ImageListXMLPath, ImageTag, "Image" + number.ToString());
			xmlInfo.addSettingListToXml(ImagePanel.ImageListXMLPath, ImageTag + "/Image" + number.ToString(), settings);
		}

		/// <summary>
		/// The settings (xmlInformation.DefaultConfigList1) of each catalogue entry, Image1 first.
		/// </summary>
		internal static ArrayList GetEntries()
		{
			ArrayList entries = new ArrayList();
			int count = xmlInfo.getChildNodeCnt(ImagePanel.ImageListXMLPath, ImageTag);
			for (int i = 1; i <= count; i++)
			{
				entries.Add(xmlInfo.getSettingListFromXml(ImagePanel.ImageListXMLPath, ImageTag + "/Image" + i.ToString()));
			}
			return entries;
		}

		/// <summary>
		/// The value of one setting of an entry, or null when it has none of that name.
		/// </summary>
		internal static string GetSetting(ArrayList entry, string name)
		{
			foreach (xmlInformation.DefaultConfigList1 setting in entry)
			{
				if (setting.strXMLsettingName == name)
				{
					return setting.strXMLsettingValue;
				}
			}
			return null;
		}

		/// <summary>
		/// Writes the catalogue's entries into configuration/Images of a value-add configuration
		/// file, in place of what it held there.
		/// </summary>
		public void SaveXML(string configPath)
		{
			if (xmlInfo.blExistence(configPath, ImageTag))
			{
				xmlInfo.deleteListFromXml(configPath, ImageTag);
			}
			else
			{
				xmlInfo.add1ElementToXML(configPath, "configuration", "Images");
			}
			xmlInfo.cloneXmlNode(ImagePanel.ImageListXMLPath, ImageTag, configPath, "configuration", "Images");
		}
	}
}
