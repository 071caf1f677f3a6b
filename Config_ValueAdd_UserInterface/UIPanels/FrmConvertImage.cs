using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Shows an image of the catalogue as the printer prints it: every dot black or white.
	/// </summary>
	public partial class FrmConvertImage : Form
	{
		public FrmConvertImage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Draws the entry's file from the image folder on white at the entry's width and height in
		/// dots, makes each dot black or white by the conversion kind and shows the result in
		/// picOut. "Threshold": a dot is black when its brightness (0 to 255) is below para1. Any
		/// other kind ("Dither"): the same, with the difference between each dot's brightness and
		/// the black or white it became spread over the next dots (Floyd-Steinberg).
		/// </summary>
		public void Set(LogoData data)
		{
			Bitmap image = new Bitmap(data.width, data.height);
			using (Graphics graphics = Graphics.FromImage(image))
			using (Image source = Image.FromFile(Path.Combine(ImagePanel.ImageListFolderPath, data.FileName)))
			{
				graphics.Clear(Color.White);
				graphics.DrawImage(source, 0, 0, data.width, data.height);
			}

			// Column x of the image is column x + 1 here, so the spread to the left needs no check.
			float[,] error = new float[data.width + 2, data.height + 1];
			for (int y = 0; y < data.height; y++)
			{
				for (int x = 0; x < data.width; x++)
				{
					Color dot = image.GetPixel(x, y);
					float level = (dot.R * 30 + dot.G * 59 + dot.B * 11) / 100f + error[x + 1, y];
					bool black = level < data.para1;
					image.SetPixel(x, y, black ? Color.Black : Color.White);
					if (data.convertkind != "Threshold")
					{
						float rest = black ? level : level - 255;
						error[x + 2, y] += rest * 7 / 16;
						error[x, y + 1] += rest * 3 / 16;
						error[x + 1, y + 1] += rest * 5 / 16;
						error[x + 2, y + 1] += rest / 16;
					}
				}
			}
			picOut.Image = image;
		}
	}
}
