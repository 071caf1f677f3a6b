namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// ロゴ情報を管理
	/// </summary>
	public class LogoData
	{
		public int		Num;				// No<BR>
		public string	LogoName;			// ロゴ名称<BR>
		public string	FileName;			// ロゴファイル名<BR>
		public int		width;				// ロゴ画像幅<BR>
		public int		height;				// ロゴ画像高さ<BR>
		public string	convertkind;		// ロゴデータ変換種別(文字型)<BR> 
		/// <summary>
		/// colortype defaults to "Black"; every other field starts at zero or null.
		/// </summary>
		public string	colortype	= "Black";	// ロゴデータ色種別(文字型)<BR>
		public int		para1;			// 変換パラメータ1　 <BR>
		public int		para2;			// 変換パラメータ2　 <BR>
		public int		para3;			// 変換パラメータ3　 <BR>
		public byte[]	Logodata;			// ロゴデータ<BR>

		public LogoData()
		{
		}
	}
}
