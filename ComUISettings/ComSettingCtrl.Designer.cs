using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComUISettings
{
    public partial class ComSettingCtrl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///使用されているリソースに対してクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComUISettings.ComSettingCtrl));
            this.lblFlow = new System.Windows.Forms.Label();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.lblParity = new System.Windows.Forms.Label();
            this.lblDataBit = new System.Windows.Forms.Label();
            this.lblBitSec = new System.Windows.Forms.Label();
            this.btnSetDef = new System.Windows.Forms.Button();
            this.cmbFlow = new System.Windows.Forms.ComboBox();
            this.cmbStopBit = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.cmbDataBit = new System.Windows.Forms.ComboBox();
            this.cmbBitSec = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblFlow
            // 
            resources.ApplyResources(this.lblFlow, "lblFlow");
            this.lblFlow.Name = "lblFlow";
            // 
            // lblStopBit
            // 
            resources.ApplyResources(this.lblStopBit, "lblStopBit");
            this.lblStopBit.Name = "lblStopBit";
            // 
            // lblParity
            // 
            resources.ApplyResources(this.lblParity, "lblParity");
            this.lblParity.Name = "lblParity";
            // 
            // lblDataBit
            // 
            resources.ApplyResources(this.lblDataBit, "lblDataBit");
            this.lblDataBit.Name = "lblDataBit";
            // 
            // lblBitSec
            // 
            resources.ApplyResources(this.lblBitSec, "lblBitSec");
            this.lblBitSec.Name = "lblBitSec";
            // 
            // btnSetDef
            // 
            this.btnSetDef.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnSetDef, "btnSetDef");
            this.btnSetDef.Name = "btnSetDef";
            this.btnSetDef.UseVisualStyleBackColor = true;
            this.btnSetDef.Click += new System.EventHandler(this.btnSetDef_Click);
            // 
            // cmbFlow
            // 
            this.cmbFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlow.FormattingEnabled = true;
            this.cmbFlow.Items.AddRange(new object[] {
            resources.GetString("cmbFlow.Items"),
            resources.GetString("cmbFlow.Items1")});
            resources.ApplyResources(this.cmbFlow, "cmbFlow");
            this.cmbFlow.Name = "cmbFlow";
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBit.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopBit, "cmbStopBit");
            this.cmbStopBit.Name = "cmbStopBit";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbParity, "cmbParity");
            this.cmbParity.Name = "cmbParity";
            // 
            // cmbDataBit
            // 
            this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBit.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDataBit, "cmbDataBit");
            this.cmbDataBit.Name = "cmbDataBit";
            // 
            // cmbBitSec
            // 
            this.cmbBitSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBitSec.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBitSec, "cmbBitSec");
            this.cmbBitSec.Name = "cmbBitSec";
            // 
            // ComSettingCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFlow);
            this.Controls.Add(this.lblStopBit);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.lblDataBit);
            this.Controls.Add(this.lblBitSec);
            this.Controls.Add(this.btnSetDef);
            this.Controls.Add(this.cmbFlow);
            this.Controls.Add(this.cmbStopBit);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.cmbDataBit);
            this.Controls.Add(this.cmbBitSec);
            this.Name = "ComSettingCtrl";
            this.Load += new System.EventHandler(this.ComSettingCtrl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblFlow;
        private Label lblStopBit;
        private Label lblParity;
        private Label lblDataBit;
        private Label lblBitSec;
        private Button btnSetDef;
        private ComboBox cmbFlow;
        private ComboBox cmbStopBit;
        private ComboBox cmbParity;
        private ComboBox cmbDataBit;
        private ComboBox cmbBitSec;
    }
}
