/*
 * Runs the main window for editing value-add settings. A menu list on the left picks which panel
 * is shown on the right, where a port panel sits above one settings panel, and the window also has
 * Apply, Cancel and Close buttons and a menu bar. SetPanels builds parallel panel collections
 * whose indices match the menu positions, and the selection handler maps a clicked item to those
 * indices. Settings live in one XML file whose path is held in
 * StarPortEmpV.strDefaultConfigLocation, where "New" means no file exists yet. Saving creates that
 * file from a template if needed, has each panel write its section, rebuilds the general defaults
 * from the memory-switch file and rewrites the plug-in list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.Forms;
using Config_ValueAdd_UserInterface.Properties;
using Config_ValueAdd_UserInterface.UIPanels;

namespace Config_ValueAdd_UserInterface
{
	/// <summary>
	/// データ追加アプリケーションメイン
	/// </summary>
	public class FrmValueAdd : Form
	{
		/// <summary>
		/// This remembers which side of the blank menu row was last selected. It is 6 after a jump
		/// past the blank row, or the last clicked index when that index is 6 or more.
		/// </summary>
		private int intSelectIndex;

		// ポートパネル
		private StarPortEmpV starPortV;
		// アプリケーション設定パネル
		private ImageListApp panelImageList;
		/// <summary>
		/// These panel fields are created once in SetPanels and kept for the form's lifetime. The
		/// load and save routines call LoadXML and SaveXML on them directly, not through the
		/// panelApp collection.
		/// </summary>
		private InformationApp panelInformation;
		private LogoApp panelLogo;
		private TextProcessingApp panelTextProcessing;
		private WallMountApp panelWallMount;
		private DelimiterApp panelDelimiter;
		/// <summary>
		/// The hex dump dialog is shown modally from the File menu. Its setXmlfile is updated
		/// whenever the configuration path is loaded, imported or newly chosen on Apply.
		/// </summary>
		private FrmHexDumpApp frmHexDump;

		/// <summary>
		/// SetPanels must run before loadConfig, because loadConfig calls LoadXML on the panel
		/// fields that SetPanels creates.
		/// </summary>
		public FrmValueAdd()
		{
			// This must come first, because SetPanels adds controls into splitContainer1 and
			// splitContainer2, which are created here.
			InitializeComponent();
			// SetPanels also shows panel 0 in each area, so the form opens on the first menu
			// entry.
			SetPanels();
			// With a path of "New", loadConfig returns at once and the panels keep the values they
			// were built with.
			loadConfig();
		}

		#region "パネルの設定等"

		// モジュールとなるパネルクラス
		private Collection<BasePanel> panels = new Collection<BasePanel>();

		// ポートパネルのモジュール
		private Collection<BasePanelPort> panelPort = new Collection<BasePanelPort>();

		// アプリ設定パネルのモジュール
		private Collection<BasePanelApp> panelApp = new Collection<BasePanelApp>();

		/// <summary>
		/// This is shared by the general-setting and plug-in routines below. They all read and
		/// write the same configuration file through it.
		/// </summary>
		private xmlInformation xmlInfo = new xmlInformation();

		/// <summary>
		/// パネルを表示
		/// </summary>
		private void SetPanels()
		{
			// ポートパネルをインスタンス化
			starPortV = StarPortEmpV.Instance;
			// The panels are built before any is docked, so the later add calls and loadConfig
			// find every field set.
			panelImageList = new ImageListApp();
			panelInformation = new InformationApp();
			panelLogo = new LogoApp();
			panelTextProcessing = new TextProcessingApp();
			panelWallMount = new WallMountApp();
			panelDelimiter = new DelimiterApp();
			frmHexDump = new FrmHexDumpApp();
			// ポートパネルを結合
			addDisplayPanelPort(starPortV);

			// 各アプリケーション設定パネルを結合
			addDisplayPanel(new InformationPanel());
			// The second argument is the icon index into the image lists built below, so the icons
			// must be added in this same order.
			ListViewItem item1 = new ListViewItem(new InformationPanel().getPanelTitle(), 0);
			// アプリケーション設定パネル
			addDisplayPanelApp(panelInformation);
			//会社情報初期表示
			panelInformation.getInformation();

			//各アプリケーション設定パネルを結合
			addDisplayPanelB(new LogoPanel());
			// Each menu item's icon index matches the order in which the bitmaps are added to both
			// image lists below. For example, index 1 is the second bitmap, the logos-and-coupons
			// icon.
			ListViewItem item3 = new ListViewItem(new LogoPanel().getPanelTitle(), 1);
			// アプリケーション設定パネル
			addDisplayPanelApp(panelLogo);

			//各アプリケーション設定パネルを結合
			addDisplayPanelB(new TextProcessingPanel());
			// The title comes from a fresh TextProcessingPanel instance. It is a different object
			// from the one just added to the panels collection.
			ListViewItem item5 = new ListViewItem(new TextProcessingPanel().getPanelTitle(), 2);
			// アプリケーション設定パネル
			addDisplayPanelApp(panelTextProcessing);

			//各アプリケーション設定パネルを結合
			addDisplayPanelB(new WallMountPanel());
			// Icon index 3 is the fourth bitmap loaded, the vertical-mount icon.
			ListViewItem item7 = new ListViewItem(new WallMountPanel().getPanelTitle(), 3);
			// アプリケーション設定パネル
			addDisplayPanelApp(panelWallMount);

			//各アプリケーション設定パネルを結合
			addDisplayPanelB(new DelimiterPanel());
			// Icon index 4 is the delimiter bitmap, the fifth one loaded.
			ListViewItem item9 = new ListViewItem(new DelimiterPanel().getPanelTitle(), 4);
			// アプリケーション設定パネル
			addDisplayPanelApp(panelDelimiter);

			// This blank entry sits at menu position 5. As a result, the image-list item is at
			// position 6 while its panels are at index 5, and the selection handler shifts the
			// index by one.
			ListViewItem item10 = new ListViewItem("");
			// The image-list panels are added sixth in both collections, so they sit at index 5
			// there even though their menu item is at position 6.
			addDisplayPanelB(new ImageListPanel());
			// Icon index 5 is the sixth bitmap. The icon index does not follow the menu position,
			// because the blank item has no icon.
			ListViewItem item11 = new ListViewItem(new ImageListPanel().getPanelTitle(), 5);
			// After this call, panelApp holds six entries, one for each panel in the panels
			// collection, and the two share indices 0 to 5.
			addDisplayPanelApp(panelImageList);

			//リストビューのカラムの設定
			listViewUIPanelMenu.Columns.Add("Item Column", -2, HorizontalAlignment.Left);
			// The array order here fixes each item's menu position: 0 to 4 are the feature panels,
			// 5 is blank and 6 is the image list.
			listViewUIPanelMenu.Items.AddRange(new ListViewItem[] { item1, item3, item5, item7, item9, item10, item11 });

			// イメージリストの作成
			ImageList imageListSmall = new ImageList();
			ImageList imageListLarge = new ImageList();
			// Icons are loaded from resources embedded in this executable, not from files on disk.
			System.Reflection.Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream file;

			//　小さいイメージ
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.information (64).bmp");
			// Image.FromStream throws if GetManifestResourceStream returned null. The resource
			// names must therefore match the embedded resources exactly, including spaces and the
			// "&".
			imageListSmall.Images.Add(Image.FromStream(file));
			// Each call reassigns file to a new resource stream, and the stream is passed directly
			// to Image.FromStream.
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.logos&coupons(64).bmp");
			imageListSmall.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.TextProcessing(48).bmp");
			imageListSmall.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.verticalmount(48).bmp");
			imageListSmall.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.delimiter(64).bmp");
			imageListSmall.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.image list(64).bmp");
			imageListSmall.Images.Add(Image.FromStream(file));
			// Setting the size scales the 48 and 64 pixel bitmaps down to 24x24 for small-icon
			// view.
			imageListSmall.ImageSize = new Size(24, 24);

			// Large Icon
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.information (64).bmp");
			imageListLarge.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.logos&coupons(64).bmp");
			imageListLarge.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.TextProcessing(48).bmp");
			imageListLarge.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.verticalmount(48).bmp");
			imageListLarge.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.delimiter(64).bmp");
			imageListLarge.Images.Add(Image.FromStream(file));
			file = thisExe.GetManifestResourceStream("Config_ValueAdd_UserInterface.Bitmaps.Icons.image list(64).bmp");
			imageListLarge.Images.Add(Image.FromStream(file));
			// At 64x64, the 48-pixel bitmaps are scaled up and the 64-pixel ones keep their size.
			imageListLarge.ImageSize = new Size(64, 64);

			// The list view picks LargeImageList or SmallImageList according to its View setting.
			// Both must be assigned for the View menu commands to show icons.
			listViewUIPanelMenu.LargeImageList = imageListLarge;

			//　イメージリストを関連付ける
			listViewUIPanelMenu.SmallImageList = imageListSmall;

			//　リストビューの表示形式を設定
			listViewUIPanelMenu.View = View.SmallIcon;


			//　パネルに追加
			this.Controls.Add(listViewUIPanelMenu);


			// パネルを表示
			displayPanel(0);

			// パネルを表示（ポートパネル）
			displayPanelPort(0);

			// パネルを表示（アプリケーション設定パネル）
			displayPanelApp(0);
		}
		/// <summary>
		/// 各アプリケーションをまとめて表示
		/// </summary>
		private void addDisplayPanel(BasePanel panelToAdd)
		{
			// 各アプリケーション設定パネルをコレクションに追加
			panels.Add(panelToAdd);

			// パネルを表示しない
			panelToAdd.Visible = false;
			// パネルのスタイルをドック・フィルに
			panelToAdd.Dock = DockStyle.Fill;
			// パネルの背景色を設定
			panelToAdd.BackColor = Color.White;
			// 各アプリケーション設定パネルを親コントロールに追加
			splitContainer1.Panel1.Controls.Add(panelToAdd);
		}

		/// <summary>
		/// This does the same as addDisplayPanel. The order of calls decides each panel's index in
		/// the panels collection, and displayPanel uses that index.
		/// </summary>
		private void addDisplayPanelB(BasePanel panelToAdd)
		{
			// 各アプリケーション設定パネルをコレクションに追加
			panels.Add(panelToAdd);

			// パネルを表示しない
			panelToAdd.Visible = false;
			// パネルのスタイルをドック・フィルに
			panelToAdd.Dock = DockStyle.Fill;
			// パネルの背景色を設定
			panelToAdd.BackColor = Color.White;
			// 各アプリケーション設定パネルを親コントロールに追加
			splitContainer1.Panel1.Controls.Add(panelToAdd);
		}

		/// <summary>
		/// パネルを表示
		/// </summary>
		private void displayPanel(int p)
		{
			// For example, p = 2 shows the third panel added, the text-processing one, and hides
			// the other five. A p outside 0 to Count-1 hides all of them.
			for (int i = 0; i <= panels.Count - 1; i++) {
				if (i == p) {
					panels[i].Dock = DockStyle.Fill;
					panels[i].Visible = true;
					// The width is set to the container's current width as well as docked, so the
					// panel fills the area the moment it becomes visible.
					panels[i].Width = splitContainer1.Panel1.Width;
				} else {
					panels[i].Visible = false;
				}
			}
		}

		/// <summary>
		///ポートの情報パネルをまとめて表示
		/// </summary>
		private void addDisplayPanelPort(BasePanelPort panelToAdd)
		{
			// ポートの情報を表示パネルをコレクションに追加
			panelPort.Add(panelToAdd);

			// パネルを表示しない
			panelToAdd.Visible = false;
			// パネルのスタイルをドック・フィルに
			panelToAdd.Dock = DockStyle.Fill;
			// パネルの背景色を設定
			panelToAdd.BackColor = Color.White;
			// ポートの情報を表示パネルを親コントロールに追加
			splitContainer2.Panel1.Controls.Add(panelToAdd);
		}

		/// <summary>
		/// パネルを表示
		/// </summary>
		private void displayPanelPort(int p)
		{
			// Only one port panel is ever added, so the panel at index 0 is the one shown and
			// sized.
			panelPort[0].Dock = DockStyle.Fill;
			panelPort[0].Visible = true;
			panelPort[0].Width = splitContainer2.Panel1.Width;
		}

		/// <summary>
		/// アプリケーションの情報パネルをまとめて表示
		/// </summary>
		private void addDisplayPanelApp(BasePanelApp panelToAdd)
		{
			// アプリケーションの情報を表示パネルをコレクションに追加
			panelApp.Add(panelToAdd);

			// パネルを表示しない
			panelToAdd.Visible = false;
			// パネルのスタイルをドック・フィルに
			panelToAdd.Dock = DockStyle.Fill;
			// パネルの背景色を設定
			panelToAdd.BackColor = Color.White;
			// アプリケーションの情報を表示パネルを親コントロールに追加
			splitContainer2.Panel2.Controls.Add(panelToAdd);
		}

		/// <summary>
		/// パネルを表示
		/// </summary>
		private void displayPanelApp(int p)
		{
			// The loop is the same as in displayPanel but works on the right-hand settings panels
			// in splitContainer2.Panel2. For example, p = 5 shows panelImageList.
			for (int i = 0; i <= panelApp.Count - 1; i++) {
				if (i == p) {
					panelApp[i].Dock = DockStyle.Fill;
					panelApp[i].Visible = true;
					panelApp[i].Width = splitContainer2.Panel2.Width;
				} else {
					panelApp[i].Visible = false;
				}
			}
		}
		#endregion

		#region "起動時にコンフィグファイルから設定読み込み"

		/// <summary>
		/// コンフィグファイルが有れば、設定値アプリケーションを起動する前までの設定値を読み込む
		/// </summary>
		private void loadConfig()
		{
			// "New" is the value used for "no configuration file yet". In that case there is
			// nothing to read, and the panels keep their initial state.
			if (StarPortEmpV.strDefaultConfigLocation == "New") {
				return;
			}
			// Each panel reads its own section from the same file. panelImageList and
			// panelInformation are not loaded here.
			panelLogo.LoadXML(StarPortEmpV.strDefaultConfigLocation);
			panelTextProcessing.LoadXML(StarPortEmpV.strDefaultConfigLocation);
			panelWallMount.LoadXML(StarPortEmpV.strDefaultConfigLocation);
			panelDelimiter.LoadXML(StarPortEmpV.strDefaultConfigLocation);
			// This points the hex dump at the file so it shows the configuration being edited.
			frmHexDump.setXmlfile = StarPortEmpV.strDefaultConfigLocation;
		}
		#endregion

		#region "import/export関係"
		/// <summary>
		/// Import
		/// </summary>
		private void loadConfig(string strImportFileName_)
		{
			// The import reads the chosen file into the panels but does not change
			// StarPortEmpV.strDefaultConfigLocation. The imported values reach the working file
			// only when they are next saved.
			panelLogo.LoadXML(strImportFileName_);
			panelTextProcessing.LoadXML(strImportFileName_);
			panelWallMount.LoadXML(strImportFileName_);
			panelDelimiter.LoadXML(strImportFileName_);
			// After an import, the hex dump shows the imported file rather than the working
			// configuration.
			frmHexDump.setXmlfile = strImportFileName_;
		}
		#endregion

		#region "Close/Exitボタンとの関係"

		/// <summary>
		/// [Close]ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender"> イベント発生オブジェクト</param>
		/// <param name="e"> イベント発生時引数</param>
		private void closeXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu Close and the footer button share one routine, so both follow the same
			// unsaved-changes handling.
			closeFrmValueAdd();
		}

		/// <summary>
		/// [Exit]ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender"> イベント発生オブジェクト</param>
		/// <param name="e"> イベント発生時引数</param>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			// buttonClose also has DialogResult.OK set in the designer. When the form is shown
			// modally, that result ends the dialog after this handler returns.
			closeFrmValueAdd();
		}
		#endregion

		#region "Versionパネルの表示"
		private void toolStripVersion_Click(object sender, EventArgs e)
		{
			// The version box is shown modally with this form as its owner.
			Version_ValueAdd dlgversion = new Version_ValueAdd();
			if (dlgversion.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				dlgversion.Dispose();
			}
		}
		#endregion

		#region "Cancelボタンの動作"
		/// <summary>
		/// buttonCancel has DialogResult.Cancel set in the designer, so pressing it discards edits
		/// without saving in both branches.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// A launch from the printer driver ends the whole process. Otherwise only this form
			// closes.
			if (StarPortEmpV.strFrom == "PrinterDriver") {
				Application.Exit();
				return;
			}
			Close();
		}
		#endregion

		#region "Hex Dump"
		private void toolStripMenuHexDump_Click(object sender, EventArgs e)
		{
			// Any exception from showing the hex dump dialog is reported in a message box instead
			// of ending the application.
			try {
				// The hex dump reads the saved configuration file, so it is only available once a
				// file exists.
				if (StarPortEmpV.strDefaultConfigLocation == "New") {
					//設定適用前は参照できない
					MessageBox.Show(ResCommonStrings.ApplyFirst2, ResCommonStrings.HexDump, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				} else {
					frmHexDump.ShowDialog(this);
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region "ImportExport"

		/// <summary>
		/// 付加機能情報を取り込み
		/// </summary>
		private void toolStripMenuImport_Click(object sender, EventArgs e)
		{
			//Importの警告表示
			if (MessageBox.Show(ResCommonStrings.LostConfig, ResCommonStrings.Import, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
				// The file dialog and the confirmation message are inside the try, so a failed
				// load is reported as a message.
				try {
					if (openFileDialog1.ShowDialog() == DialogResult.OK) {
						// The word "filename" in the resource text is replaced by the chosen path
						// before the message is shown.
						string strMsg = ResCommonStrings.FinishImport.Replace("filename", openFileDialog1.FileName);
						if (MessageBox.Show(strMsg, ResCommonStrings.Import, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK) {
							// The import happens only after the user confirms the completion
							// message. If the dialog is cancelled, nothing is loaded.
							loadConfig(openFileDialog1.FileName);
						}
					}
					// The dialog is disposed whether or not a file was chosen.
					openFileDialog1.Dispose();
				} catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// 付加機能情報を書き出し
		/// </summary>
		private void toolStripMenuExport_Click(object sender, EventArgs e)
		{
			// Export copies the working configuration file, so it needs a saved file to copy from.
			if (StarPortEmpV.strDefaultConfigLocation == "New") {
				//設定適用前は書き出せない
				MessageBox.Show(ResCommonStrings.FailedExport, ResCommonStrings.Export, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			} else {
				//Exportのために付加機能情報の保存
				saveValueAddConfig("export");
			}
			// With AddExtension and DefaultExt, a name typed without an extension is saved with
			// ".xml". For example, the suggested "exportConfig" becomes "exportConfig.xml".
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.DefaultExt = ".xml";
			// The save routine called just above sets FileName on the same shared dialog, so the
			// export name is set again here.
			saveFileDialog1.FileName = "exportConfig";

			try {
				if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
					// Overwrite is true, so choosing an existing file replaces it without a
					// further prompt.
					System.IO.File.Copy(StarPortEmpV.strDefaultConfigLocation, saveFileDialog1.FileName, true);
					// The "filename" placeholder in the completion text is replaced in the same
					// way as for import.
					string strMsg = ResCommonStrings.FinishExport.Replace("filename", saveFileDialog1.FileName);
					MessageBox.Show(strMsg, ResCommonStrings.Export, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// The dialog is disposed after either outcome of ShowDialog. Copy errors are
				// caught below and shown as a message.
				saveFileDialog1.Dispose();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region "View"

		/// <summary>
		/// リストの表示形式を変更する
		/// </summary>
		private void viewAsListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The "list" view is the small-icon mode, using the 24x24 image list. It is also the
			// mode set at startup.
			listViewUIPanelMenu.View = View.SmallIcon;
		}

		private void viewAsIconToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Large-icon mode uses the 64x64 image list assigned in SetPanels.
			listViewUIPanelMenu.View = View.LargeIcon;
		}

		#endregion

		#region "リストビューのフォーカスセット"
		/// <summary>
		/// リストビューのアイテムクリックでフォーカスをセットする
		/// </summary>
		private void listViewUIPanelMenu_SelectedIndexChanged(object sender, EventArgs e)
		{
			//listViewのコントロールを変更する
			ListView focusedListView = (ListView)sender;
			// FocusedItem can be null if no item has focus, and then reading its Index throws.
			int intListViewFocIndex = focusedListView.FocusedItem.Index;

			//リストビューの空行をクリックした時の設定
			if (intListViewFocIndex == 5) {
				// A click on the blank row redisplays nothing. It only flips intSelectIndex. For
				// example, if the last panel was 3, the value becomes 6; a second blank click sets
				// it to 4.
				if (intSelectIndex <= 4) {
					intListViewFocIndex = 5;
					intSelectIndex = 6;
				} else {
					intListViewFocIndex = 4;
					intSelectIndex = 4;
				}
				return;
			} else if (intListViewFocIndex >= 6) {
				// Menu positions 6 and above are shifted down by one to reach the panel index. For
				// example, a click on 6 records 6 and shows panels at index 5, the image list.
				intSelectIndex = intListViewFocIndex;
				intListViewFocIndex -= 1;
			}

			// The left panel and the right settings panel are always switched with the same index,
			// so the two stay matched.
			displayPanel(intListViewFocIndex);
			// The single port panel is re-shown on every selection.
			displayPanelPort(0);
			displayPanelApp(intListViewFocIndex);
		}

		#endregion

		#region "ApplyボタンとFinishボタンとの関係"

		/// <summary>
		/// Applyボタンクリックのイベントでxmlのセーブ処理
		/// </summary>
		/// <param name="sender"> イベント発生オブジェクト</param>
		/// <param name="e"> イベント発生時引数</param>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			//付加機能情報を保存する
			saveValueAddConfig();
			// Apply leaves the form open and returns once the save routine finishes.
			return;
		}

		/// <summary>
		/// Valueパネルを閉じる処理
		/// </summary>
		private void closeFrmValueAdd()
		{
			// With unsaved changes, Yes saves first and No discards. Cancel falls through and
			// leaves the form open.
			if (StarPortEmpV.blItemChange) {
				//変更中
				DialogResult msgres = MessageBox.Show(ResCommonStrings.ApplyChange, ResCommonStrings.ApplyChangeTitle, MessageBoxButtons.YesNoCancel);
				// The YesNoCancel box returns Cancel when the user closes it with the window's
				// close button, so that also keeps the form open.
				switch (msgres) {
					case DialogResult.Cancel:
						//そのまま
						break;
					case DialogResult.Yes:
						//保存
						saveValueAddConfig();
						// If no configuration file was chosen, the form stays open.
						if (StarPortEmpV.strDefaultConfigLocation == "New" || !System.IO.File.Exists(StarPortEmpV.strDefaultConfigLocation)) {
							// This happens when the save dialog was cancelled or the path was
							// rejected, leaving no file on disk.
							break;
						}
						// When started from the printer driver, the whole application exits rather
						// than just this form. A dialog result ends this modal loop first, as the
						// Close button's does, so that this loop does not take the main loop's quit.
						if (StarPortEmpV.strFrom == "PrinterDriver") {
							DialogResult = DialogResult.OK;
							Application.Exit();
							return;
						} else {
							Close();
							return;
						}
					// No closes the form or exits without writing anything, so the edits are lost.
					case DialogResult.No:
						//何も変更をしない
						if (StarPortEmpV.strFrom == "PrinterDriver") {
							DialogResult = DialogResult.OK;
							Application.Exit();
							return;
						} else {
							Close();
							return;
						}
				}
			} else {
				//変更していなかった
				//プリンタ設定から呼び出された場合は値が反映されていないのでOKを押してから控えを保存する
				if (!(StarPortEmpV.strDefaultConfigLocation == "New")) {
					// This rewrites the general defaults in the existing file from the
					// memory-switch data even when no item changed.
					saveGeneralSetting();
				}
				
				// As in the Yes branch, a printer-driver launch sets a dialog result and exits the
				// application; otherwise only this form closes.
				if (StarPortEmpV.strFrom == "PrinterDriver") {
					DialogResult = DialogResult.OK;
					Application.Exit();
				} else {
					Close();
				}
			}
		}
		#endregion

		#region "Applyボタンで実行される処理"

		/// <summary>
		/// xmlのセーブ(Apply)
		/// </summary>
		/// <remarks>追加機能設定</remarks>
		public void saveValueAddConfig()
		{
			// The dialog settings below apply only when no configuration file exists yet. With an
			// existing file, the dialog is never shown.
			saveFileDialog1.AddExtension = true;
			// A printer-driver launch and a standalone launch start the dialog in different
			// configuration folders.
			if (StarPortEmpV.strFrom == "PrinterDriver") {
				saveFileDialog1.InitialDirectory = StarPortEmpV.strConfigLocation_PD;
			} else {
				saveFileDialog1.InitialDirectory = StarPortEmpV.strConfigLocation_VPE;
			}

			// The suggested file name depends on the emulation. "ESC" gives "escposConfig" and
			// every other value gives "defaultConfig", which becomes "defaultConfig.xml" through
			// DefaultExt.
			if (StarPortEmpV.strEmulation == "ESC") {
				saveFileDialog1.FileName = "escposConfig";
			} else {
				saveFileDialog1.FileName = "defaultConfig";
			}

			saveFileDialog1.DefaultExt = ".xml";
			System.Text.Encoding encUtf8 = System.Text.Encoding.UTF8;

			// A path that is still "New", or one whose file has been deleted, needs a new file to
			// be created before anything is saved.
			if (StarPortEmpV.strDefaultConfigLocation == "New" || !System.IO.File.Exists(StarPortEmpV.strDefaultConfigLocation)) {
				if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					// The character count equals the UTF-8 byte count only when every character is
					// ASCII. For example, "a.xml" is 5 characters and 5 bytes, while one Japanese
					// character adds 3 bytes. Any non-ASCII path is rejected.
					if (saveFileDialog1.FileName.Length != encUtf8.GetByteCount(saveFileDialog1.FileName)) {
						MessageBox.Show(ResCommonStrings.Alphanumeric, ResCommonStrings.Err, MessageBoxButtons.OK);
						return;
					}
					// The path is recorded before the template is copied and before the registry
					// value is written. The registry step writes
					// StarPortEmpV.strDefaultConfigLocation as it stands after this call.
					starPortV.setValueAddConfigPath(saveFileDialog1.FileName);
					// The information panel picks up the new path after starPortV has recorded it.
					panelInformation.setFilePath();
					// The hex dump is pointed at the new file so that it can be viewed at once.
					frmHexDump.setXmlfile = StarPortEmpV.strDefaultConfigLocation;

					// The new file starts as a copy of the template for the current emulation. The
					// panels then write their sections into that copy.
					if (StarPortEmpV.strEmulation == "ESC") {
						System.IO.File.Copy(StarPortEmpV.strESCPOSConfigRes, saveFileDialog1.FileName, true);
					} else {
						System.IO.File.Copy(StarPortEmpV.strStarConfigRes, saveFileDialog1.FileName, true);
					}
					// Attributes are reset to Normal because the copy carries over the template's
					// attributes, and a read-only template would block the writes that follow.
					System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);

					if (StarPortEmpV.strFrom == "PrinterDriver") {

						#region "gdiCommandEmulatorConfigPathの変更をする"

						Microsoft.Win32.RegistryKey reg;
						reg = Microsoft.Win32.Registry.LocalMachine;
						// This is the printer's key under HKEY_LOCAL_MACHINE. Opening it for
						// writing needs administrative rights, and OpenSubKey returns null if no
						// queue with that name exists.
						string strBase = "SYSTEM\\CurrentControlSet\\Control\\Print\\Printers\\" + StarPortEmpV.strQueueName;
						reg = reg.OpenSubKey(strBase, true);
						reg.SetValue("gdiCommandEmulatorConfigPath", StarPortEmpV.strDefaultConfigLocation);
						reg.Close();
						// The shared save dialog is disposed here only on the printer-driver path.
						saveFileDialog1.Dispose();
						#endregion
					}
				} else {
					// A cancelled dialog returns before any save, so the modified flag stays set
					// and the close routine keeps the form open.
					saveFileDialog1.Dispose();
					return;
				}
			}
			//保存の処理
			saveAllPanels(StarPortEmpV.strDefaultConfigLocation);
			//汎用機能設定の保存処理
			saveGeneralSetting();

			// The value is read back from the file that saveAllPanels has just written.
			string strMergeFlag = chkMergeMode(StarPortEmpV.strDefaultConfigLocation);

			// The plug-in entries are rewritten after the panels and general settings, so their
			// order reflects the merge flag just saved.
			modifyGAFNo(StarPortEmpV.strDefaultConfigLocation, strMergeFlag);

			//保存した時に、変更フラグをカウントする
			starPortV.isModifiedItems = false;
		}

		/// <summary>
		/// 付加機能設定情報を保存
		/// </summary>
		private void saveValueAddConfig(string strMode_)
		{
			// This overload prepares the dialog in the same way as the Apply version, and a new
			// file is created here too when none exists.
			saveFileDialog1.AddExtension = true;

			if (StarPortEmpV.strFrom == "PrinterDriver") {
				saveFileDialog1.InitialDirectory = StarPortEmpV.strConfigLocation_PD;
			} else {
				saveFileDialog1.InitialDirectory = StarPortEmpV.strConfigLocation_VPE;
			}

			if (StarPortEmpV.strEmulation == "ESC") {
				saveFileDialog1.FileName = "escposConfig";
			} else {
				saveFileDialog1.FileName = "defaultConfig";
			}

			saveFileDialog1.DefaultExt = ".xml";
			System.Text.Encoding encUtf8 = System.Text.Encoding.UTF8;

			// The test for a new file is the same as in the Apply version, but the hex dump path
			// is not updated on this path.
			if (StarPortEmpV.strDefaultConfigLocation == "New" || !System.IO.File.Exists(StarPortEmpV.strDefaultConfigLocation)) {
				if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
					if (saveFileDialog1.FileName.Length != encUtf8.GetByteCount(saveFileDialog1.FileName)) {
						MessageBox.Show(ResCommonStrings.Alphanumeric, ResCommonStrings.Err, MessageBoxButtons.OK);
						return;
					}
					// The path must be recorded before the copy and the registry write, which both
					// use the new location.
					starPortV.setValueAddConfigPath(saveFileDialog1.FileName);
					panelInformation.setFilePath();

					if (StarPortEmpV.strEmulation == "ESC") {
						System.IO.File.Copy(StarPortEmpV.strESCPOSConfigRes, saveFileDialog1.FileName, true);
					} else {
						System.IO.File.Copy(StarPortEmpV.strStarConfigRes, saveFileDialog1.FileName, true);
					}
					System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);

					if (StarPortEmpV.strFrom == "PrinterDriver") {
						#region "gdiCommandEmulatorConfigPathの変更をする"

						Microsoft.Win32.RegistryKey reg;
						reg = Microsoft.Win32.Registry.LocalMachine;
						string strBase;
						strBase = "SYSTEM\\CurrentControlSet\\Control\\Print\\Printers\\" + StarPortEmpV.strQueueName;
						reg = reg.OpenSubKey(strBase, true);
						reg.SetValue("gdiCommandEmulatorConfigPath", StarPortEmpV.strDefaultConfigLocation);
						// On this path, the key is written but not closed before the dialog is
						// disposed.
						saveFileDialog1.Dispose();

						#endregion
					}
				} else {
					// A cancelled dialog returns here, so an export stops before any file is
					// copied.
					saveFileDialog1.Dispose();
					return;
				}
			}

			//Exportの時は保存する
			if (strMode_.ToLower() == "export") {
				//保存の処理
				saveAllPanels(StarPortEmpV.strDefaultConfigLocation);
				//汎用機能設定の保存処理
				saveGeneralSetting();

				// For an export, the panels are written, the general settings saved and the
				// plug-in list rebuilt before the file is copied elsewhere. The steps run in the
				// same order as on Apply.
				string strMergeFlag = chkMergeMode(StarPortEmpV.strDefaultConfigLocation);

				modifyGAFNo(StarPortEmpV.strDefaultConfigLocation, strMergeFlag);
			}

			//保存した時に、変更フラグをカウントする
			starPortV.isModifiedItems = false;
		}


		/// <summary>
		/// 各パネル保存
		/// </summary>
		private void saveAllPanels(string strDefaultConfigLocation_)
		{
			//各クラスのxml出力処理を呼ぶ
			if (StarPortEmpV.blItemChange == true) {

				//「画像登録リスト」
				panelImageList.SaveXML(strDefaultConfigLocation_);

				//「ロゴ＆クーポン」
				panelLogo.SaveXML(strDefaultConfigLocation_);

				//「縦まとめ印刷」
				panelWallMount.SaveXML(strDefaultConfigLocation_);

				//「デリミタを使用した項目配置」
				panelDelimiter.SaveXML(strDefaultConfigLocation_);

				//「テキスト前処理Plug-in」
				panelTextProcessing.SaveXML(strDefaultConfigLocation_);
			}
		}


		/// <summary>
		/// 汎用機能設定の保存
		/// </summary>
		private void saveGeneralSetting()
		{
			// The match is case-sensitive. Only "ESC" selects the ESC/POS defaults, and "star" or
			// any other value, including "esc", selects the StarLineMode defaults.
			switch (StarPortEmpV.strEmulation) {
				case "ESC":
					//「ESCPOSSEのDefaults」
					setESCGeneralSetting(StarPortEmpV.strDefaultConfigLocation, StarPortEmpV.strMSW_ESCPOS, StarPortEmpV.strUsingPortName);
					break;
				case "star":
					//「StarLineModeSEのDefaults」
					setStarGeneralSetting(StarPortEmpV.strDefaultConfigLocation, StarPortEmpV.strMSW_Star, StarPortEmpV.strUsingPortName);
					break;
				default:
					//「StarLineModeSEのDefaults」
					setStarGeneralSetting(StarPortEmpV.strDefaultConfigLocation, StarPortEmpV.strMSW_Star, StarPortEmpV.strUsingPortName);
					break;
			}
		}


		/// <summary>
		/// Returns the "Include Added Images" setting from the MergeGAF section. modifyGAFNo treats
		/// only "true" (in any letter case) as enabled.
		/// </summary>
		private string chkMergeMode(string strDefConfigLocation_)
		{
			// The value is read from the "setting" entries under MergeGAF in the given file.
			return xmlInfo.getXMLValue(strDefConfigLocation_, "configuration/MergeGAF/setting", "Include Added Images");
		}

		/// <summary>
		/// Entries #2 to #6 are deleted and re-added so that they never appear twice. When merging
		/// includes added images, AddImageGAF2 takes slot #2 and MergeGAF2 takes #3; otherwise the
		/// two are swapped. Slots #4 to #6 are always MultiCopy, WallMount and ImageSave.
		/// </summary>
		private void modifyGAFNo(string strDefConfigLocation_, string strMerge_)
		{

			// Each of the five slot names is removed on its own. A slot that is not present is
			// simply absent before its entry is added again below.
			xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths/setting", "#2");
			xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths/setting", "#3");
			xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths/setting", "#4");
			xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths/setting", "#5");
			xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths/setting", "#6");

			// strMerge_ must not be null, since ToLower is called on it.
			if (strMerge_.ToLower() == "true") {
				// For example, "True" lowers to "true" and puts AddImageGAF2.dll first. "false" or
				// an empty value puts MergeGAF2.dll first instead.
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#2", "string", "AddImageGAF2.dll");
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#3", "string", "MergeGAF2.dll");

			} else {
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#2", "string", "MergeGAF2.dll");
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#3", "string", "AddImageGAF2.dll");
			}

			// These three entries do not depend on the merge flag and are written after slots #2
			// and #3.
			xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#4", "string", "MultiCopyGAF2.dll");
			xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#5", "string", "WallMountGAF2.dll");
			xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/CommandEmulator/GenericActionFilterPluginPaths", "#6", "string", "ImageSaveGAF2.dll");
		}

		/// <summary>
		/// Copies memory-switch values for the port in use into the StarLineModeSE defaults. This
		/// happens only when the device name stored for that port equals StarPortEmpV.strDevName;
		/// otherwise the file is left unchanged.
		/// </summary>
		private void setStarGeneralSetting(string strDefConfigLocation_, string strMemSWConfigLocation_, string strUsingPortName_)
		{
			//MemSWの情報を取得

			string strPrinterDevName = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "PrinterDevName", "string");
			// If the device names differ, nothing is written, and the file keeps whatever defaults
			// it already had.
			if (strPrinterDevName == StarPortEmpV.strDevName) {
				//現在は、StarLineModeSEとStarTSPTCの2箇所削除しているので・・・
				xmlInfo.deleteListFromXml(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults");
				xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/StarTSPTC/setting", "Paper Width");

				string strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Character Set Encoding", "CE");
				// An empty value from the memory-switch file falls back to a fixed default. The
				// same pattern applies to every setting below.
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Character Set Encoding", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Character Set Encoding", "string", "single byte");
				}

				// "437" is the fallback when the memory-switch file has no code page for this
				// port.
				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Code Page", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Code Page", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Code Page", "string", "437");
				}

				#region "DBCS"
				// CurrentCulture.Name has a form such as "ja-JP" or "zh-TW". The prefix tests
				// lowercase the name first, but the "TW" test is case-sensitive.
				string strCultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
				// The culture decides the double-byte set. For example, "zh-TW" gives Taiwanese
				// and "zh-CN" gives Chinese. Any culture that is not Japanese, Chinese or Korean
				// also gets Chinese.
				if (strCultureName.ToLower().StartsWith("ja")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Double Byte Character Set", "string", "Japanese");
				} else if (strCultureName.ToLower().StartsWith("zh")) {
					// For example, "zh-Hant" does not end in "TW" and so gets Chinese.
					if (strCultureName.EndsWith("TW")) {
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Double Byte Character Set", "string", "Taiwanese");
					} else {
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Double Byte Character Set", "string", "Chinese");
					}
				} else if (strCultureName.ToLower().StartsWith("ko")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Double Byte Character Set", "string", "Korean");
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Double Byte Character Set", "string", "Chinese");
				}

				#endregion
				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "International Character Set", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "International Character Set", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "International Character Set", "string", "USA");
				}

				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Line Spacing", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Line Spacing", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Line Spacing", "string", "4mm");
				}

				// This maximum is fixed. It stays 72mm even when 58mm paper sets Printable Width
				// to 51mm below.
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Max Printable Width", "string", "72mm");

				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Print Density", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Print Density", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Print Density", "string", "100%");
				}

				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Print Speed", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Print Speed", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Print Speed", "string", "high");
				}

				// The paper width is written to the StarTSPTC section, and the matching printable
				// width goes into the Defaults section.
				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Paper Width", "CE");
				// Paper width sets the printable width: 76mm gives 72mm and 58mm gives 51mm. Any
				// other value, including empty, is stored as 76mm paper with 72mm printable width.
				switch (strValue) {
					case "76mm":
						//For Nested Condition If PaperWidth is 76mm 
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarTSPTC", "Paper Width", "string", strValue);
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Printable Width", "string", "72mm");
						break;
					case "58mm":
						//For Nested Condition If PaperWidth is 58mm 
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarTSPTC", "Paper Width", "string", strValue);
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Printable Width", "string", "51mm");
						break;
					default:
						//For Nested Condition If Not contain both of the above
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarTSPTC", "Paper Width", "string", "76mm");
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Printable Width", "string", "72mm");
						break;
				}

				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Zero Style", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Zero Style", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarLineModeSE/Defaults", "Zero Style", "string", "normal");
				}

			}
		}


		/// <summary>
		/// The ESC/POS counterpart of setStarGeneralSetting, applied only when the device names
		/// match. Its values are lowercase, and the encoding read from the memory-switch file is
		/// lowercased to match.
		/// </summary>
		private void setESCGeneralSetting(string strDefConfigLocation_, string strMemSWConfigLocation_, string strUsingPortName_)
		{
			//MemSWの情報を取得

			string strPrinterDevName = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "PrinterDevName", "string");
			// The ESC/POS defaults are written only for the device recorded for this port, in the
			// same way as the Star version.
			if (strPrinterDevName == StarPortEmpV.strDevName) {
				//現在は、ESCPOSSEとStarTSPTCの2箇所削除しているので・・・
				xmlInfo.deleteListFromXml(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults");
				xmlInfo.delete1LineFromXml(strDefConfigLocation_, "configuration/StarTSPTC/setting", "Paper Width");

				string strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Character Set Encoding", "CE");
				if (!(strValue == "")) {
					// For example, a stored "UTF-8" is written as "utf-8". An empty value falls
					// back to "single byte".
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Character Set Encoding", "string", strValue.ToLower());
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Character Set Encoding", "string", "single byte");
				}

				// Characters per line, code page, international set, font and motion units are
				// fixed here and are not taken from the memory-switch file.
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Characters Per Line", "string", "esc/pos compatible");
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Code Page", "string", "epson_437");

				#region "DBCS"
				string strCultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
				// The culture mapping is the same as in the Star version, but the values are
				// lowercase.
				if (strCultureName.ToLower().StartsWith("ja")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Double Byte Character Set", "string", "japanese");
				} else if (strCultureName.ToLower().StartsWith("zh")) {
					if (strCultureName.EndsWith("TW")) {
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Double Byte Character Set", "string", "taiwanese");
					} else {
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Double Byte Character Set", "string", "chinese");
					}
				} else if (strCultureName.ToLower().StartsWith("ko")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Double Byte Character Set", "string", "korean");
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Double Byte Character Set", "string", "chinese");
				}

				#endregion

				// These four values are fixed and are not read from the memory-switch file.
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "International Character Set", "string", "usa");
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Font Type", "string", "standard");
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Large Font Right Space", "string", "0 dots");
				xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Motion Units", "string", "esc/pos compatible");

				// Print density and speed fall back to "100%" and "high" when empty, the same
				// defaults as the Star path.
				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Print Density", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Print Density", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Print Density", "string", "100%");
				}

				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Print Speed", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Print Speed", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Print Speed", "string", "high");
				}

				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Paper Width", "CE");
				// Uses the same paper-to-printable width mapping as the Star path: 76 to 72, 58 to
				// 51, and anything else is treated as 76.
				switch (strValue) {
					case "76mm":
						//For Nested Condition If PaperWidth is 76mm 
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarTSPTC", "Paper Width", "string", strValue);
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Printable Width", "string", "72mm");
						break;
					case "58mm":
						//For Nested Condition If PaperWidth is 58mm 
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarTSPTC", "Paper Width", "string", strValue);
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Printable Width", "string", "51mm");
						break;
					default:
						//For Nested Condition If Not contain both of the above
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/StarTSPTC", "Paper Width", "string", "76mm");
						xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Printable Width", "string", "72mm");
						break;
				}

				// An empty zero style falls back to "normal".
				strValue = xmlInfo.getXMLValue(strMemSWConfigLocation_, "configuration/port", strUsingPortName_, "Zero Style", "CE");
				if (!(strValue == "")) {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Zero Style", "string", strValue);
				} else {
					xmlInfo.add1LineToXML(strDefConfigLocation_, "configuration/ESCPOSSE/Defaults", "Zero Style", "string", "normal");
				}

			}
		}
		#endregion

		#region "Windows フォーム デザイナ"

		/// <summary>
		/// This container belongs to the designer and is null unless components are added to it.
		/// The Dispose override checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeXToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem2;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuImport;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuHexDump;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuExport;
		private System.Windows.Forms.ListView listViewUIPanelMenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem viewAsListToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewAsIconToolStripMenuItem;
		/// <summary>
		/// The open and save dialogs are shared fields. The import, export and save routines each
		/// set the properties they need before showing them.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only during an explicit Dispose, not during finalization,
			// and the base Form then releases its own controls.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menu bar, the two split containers, the footer buttons and the menu list, and
		/// applies localized sizes and text from the form's resources. The button dialog results
		/// and all event handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmValueAdd));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuImport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuHexDump = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.closeXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.viewAsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewAsIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.listViewUIPanelMenu = new System.Windows.Forms.ListView();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.panelFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.AccessibleDescription = null;
			this.splitContainer1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackgroundImage = null;
			this.splitContainer1.Font = null;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AccessibleDescription = null;
			this.splitContainer1.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.BackgroundImage = null;
			this.splitContainer1.Panel1.Font = null;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AccessibleDescription = null;
			this.splitContainer1.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Font = null;
			// 
			// splitContainer2
			// 
			this.splitContainer2.AccessibleDescription = null;
			this.splitContainer2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.BackgroundImage = null;
			this.splitContainer2.Font = null;
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.AccessibleDescription = null;
			this.splitContainer2.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
			this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer2.Panel1.BackgroundImage = null;
			this.splitContainer2.Panel1.Font = null;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.AccessibleDescription = null;
			this.splitContainer2.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
			this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer2.Panel2.BackgroundImage = null;
			this.splitContainer2.Panel2.Font = null;
			// 
			// menuStrip1
			// 
			this.menuStrip1.AccessibleDescription = null;
			this.menuStrip1.AccessibleName = null;
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.BackgroundImage = null;
			this.menuStrip1.Font = null;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileFToolStripMenuItem,
				this.toolStripMenuItem5,
				this.helpHToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileFToolStripMenuItem
			// 
			this.fileFToolStripMenuItem.AccessibleDescription = null;
			this.fileFToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.fileFToolStripMenuItem, "fileFToolStripMenuItem");
			this.fileFToolStripMenuItem.BackgroundImage = null;
			this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuImport,
				this.toolStripMenuExport,
				this.toolStripMenuItem1,
				this.toolStripMenuHexDump,
				this.toolStripSeparator1,
				this.closeXToolStripMenuItem});
			this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
			this.fileFToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// toolStripMenuImport
			// 
			this.toolStripMenuImport.AccessibleDescription = null;
			this.toolStripMenuImport.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuImport, "toolStripMenuImport");
			this.toolStripMenuImport.BackgroundImage = null;
			this.toolStripMenuImport.Name = "toolStripMenuImport";
			this.toolStripMenuImport.ShortcutKeyDisplayString = null;
			this.toolStripMenuImport.Click += new System.EventHandler(this.toolStripMenuImport_Click);
			// 
			// toolStripMenuExport
			// 
			this.toolStripMenuExport.AccessibleDescription = null;
			this.toolStripMenuExport.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuExport, "toolStripMenuExport");
			this.toolStripMenuExport.BackgroundImage = null;
			this.toolStripMenuExport.Name = "toolStripMenuExport";
			this.toolStripMenuExport.ShortcutKeyDisplayString = null;
			this.toolStripMenuExport.Click += new System.EventHandler(this.toolStripMenuExport_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.AccessibleDescription = null;
			this.toolStripMenuItem1.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// 
			// toolStripMenuHexDump
			// 
			this.toolStripMenuHexDump.AccessibleDescription = null;
			this.toolStripMenuHexDump.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuHexDump, "toolStripMenuHexDump");
			this.toolStripMenuHexDump.BackgroundImage = null;
			this.toolStripMenuHexDump.Name = "toolStripMenuHexDump";
			this.toolStripMenuHexDump.ShortcutKeyDisplayString = null;
			this.toolStripMenuHexDump.Click += new System.EventHandler(this.toolStripMenuHexDump_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// closeXToolStripMenuItem
			// 
			this.closeXToolStripMenuItem.AccessibleDescription = null;
			this.closeXToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.closeXToolStripMenuItem, "closeXToolStripMenuItem");
			this.closeXToolStripMenuItem.BackgroundImage = null;
			this.closeXToolStripMenuItem.Name = "closeXToolStripMenuItem";
			this.closeXToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.closeXToolStripMenuItem.Click += new System.EventHandler(this.closeXToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.AccessibleDescription = null;
			this.toolStripMenuItem5.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			this.toolStripMenuItem5.BackgroundImage = null;
			this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.viewAsListToolStripMenuItem,
				this.viewAsIconToolStripMenuItem});
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.ShortcutKeyDisplayString = null;
			// 
			// viewAsListToolStripMenuItem
			// 
			this.viewAsListToolStripMenuItem.AccessibleDescription = null;
			this.viewAsListToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.viewAsListToolStripMenuItem, "viewAsListToolStripMenuItem");
			this.viewAsListToolStripMenuItem.BackgroundImage = null;
			this.viewAsListToolStripMenuItem.Name = "viewAsListToolStripMenuItem";
			this.viewAsListToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.viewAsListToolStripMenuItem.Click += new System.EventHandler(this.viewAsListToolStripMenuItem_Click);
			// 
			// viewAsIconToolStripMenuItem
			// 
			this.viewAsIconToolStripMenuItem.AccessibleDescription = null;
			this.viewAsIconToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.viewAsIconToolStripMenuItem, "viewAsIconToolStripMenuItem");
			this.viewAsIconToolStripMenuItem.BackgroundImage = null;
			this.viewAsIconToolStripMenuItem.Name = "viewAsIconToolStripMenuItem";
			this.viewAsIconToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.viewAsIconToolStripMenuItem.Click += new System.EventHandler(this.viewAsIconToolStripMenuItem_Click);
			// 
			// helpHToolStripMenuItem
			// 
			this.helpHToolStripMenuItem.AccessibleDescription = null;
			this.helpHToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.helpHToolStripMenuItem, "helpHToolStripMenuItem");
			this.helpHToolStripMenuItem.BackgroundImage = null;
			this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.versionToolStripMenuItem2});
			this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
			this.helpHToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// versionToolStripMenuItem2
			// 
			this.versionToolStripMenuItem2.AccessibleDescription = null;
			this.versionToolStripMenuItem2.AccessibleName = null;
			resources.ApplyResources(this.versionToolStripMenuItem2, "versionToolStripMenuItem2");
			this.versionToolStripMenuItem2.BackgroundImage = null;
			this.versionToolStripMenuItem2.Name = "versionToolStripMenuItem2";
			this.versionToolStripMenuItem2.ShortcutKeyDisplayString = null;
			this.versionToolStripMenuItem2.Click += new System.EventHandler(this.toolStripVersion_Click);
			// 
			// panelFooter
			// 
			this.panelFooter.AccessibleDescription = null;
			this.panelFooter.AccessibleName = null;
			resources.ApplyResources(this.panelFooter, "panelFooter");
			this.panelFooter.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelFooter.BackgroundImage = null;
			this.panelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelFooter.Controls.Add(this.buttonApply);
			this.panelFooter.Controls.Add(this.buttonCancel);
			this.panelFooter.Controls.Add(this.pictureBox1);
			this.panelFooter.Controls.Add(this.buttonClose);
			this.panelFooter.Font = null;
			this.panelFooter.Name = "panelFooter";
			// 
			// buttonApply
			// 
			this.buttonApply.AccessibleDescription = null;
			this.buttonApply.AccessibleName = null;
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.BackgroundImage = null;
			this.buttonApply.Font = null;
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// buttonClose
			// 
			this.buttonClose.AccessibleDescription = null;
			this.buttonClose.AccessibleName = null;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.BackgroundImage = null;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Font = null;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// listViewUIPanelMenu
			// 
			this.listViewUIPanelMenu.AccessibleDescription = null;
			this.listViewUIPanelMenu.AccessibleName = null;
			resources.ApplyResources(this.listViewUIPanelMenu, "listViewUIPanelMenu");
			this.listViewUIPanelMenu.AllowColumnReorder = true;
			this.listViewUIPanelMenu.BackgroundImage = null;
			this.listViewUIPanelMenu.FullRowSelect = true;
			this.listViewUIPanelMenu.LabelEdit = true;
			this.listViewUIPanelMenu.Name = "listViewUIPanelMenu";
			this.listViewUIPanelMenu.UseCompatibleStateImageBehavior = false;
			this.listViewUIPanelMenu.View = System.Windows.Forms.View.Details;
			this.listViewUIPanelMenu.SelectedIndexChanged += new System.EventHandler(this.listViewUIPanelMenu_SelectedIndexChanged);
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// FrmValueAdd
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.Controls.Add(this.listViewUIPanelMenu);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.menuStrip1);
			this.Font = null;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FrmValueAdd";
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panelFooter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
