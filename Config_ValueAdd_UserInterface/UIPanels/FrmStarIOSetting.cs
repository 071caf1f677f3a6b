/*
 * Reads one string value under HKEY_LOCAL_MACHINE to set a checkbox when the dialog opens, and
 * writes the inverted checkbox state back when OK is clicked. The constructor builds the controls
 * and then calls myInit, which reads the value through GetPakcketSizeOpt. buttonOK_Click writes
 * through SetPakcketSizeOpt and ignores its bool result, and Cancel writes nothing. The read names
 * the key relative to LocalMachine while the write names it by full path, so both strings must
 * point at the same key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using MivaDex.StarIO;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Dialog that shows and sets the USBPrinterClassPacketDataSize registry value.
    /// </summary>
    public class FrmStarIOSetting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBox1;

        public FrmStarIOSetting()
        {
            InitializeComponent();
            // myInit needs checkBox1, which exists only after InitializeComponent has run.
            myInit();
        }

        /// <summary>
        /// buttonOK has DialogResult.OK, so the dialog closes after this handler returns, whether
        /// or not the write succeeded.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The checkbox is inverted: checked writes "0" and unchecked writes "1".
            SetPakcketSizeOpt(!checkBox1.Checked);
        }

        private void myInit()
        {
            string optvalue = GetPakcketSizeOpt();
            // A missing key or value reads as empty or null, so the box starts checked.
            if(optvalue == "1")
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
        }

        private string GetPakcketSizeOpt()
        {
            string result = "";
            string subKey = @"SOFTWARE\MivaDex\StarIO";
            string valueName = "USBPrinterClassPacketDataSize";
            
            
            RegistryKey rk = Registry.LocalMachine;
            try
            {
                // OpenSubKey returns null when the key is absent. The exception that follows is
                // caught and leaves result empty.
                rk = rk.OpenSubKey(subKey);
                // A value stored as a non-string type, such as a DWORD, makes this cast throw, so
                // result stays empty and the box starts checked.
                result = (string)rk.GetValue(valueName);
                
                
                rk.Close();
            }
            catch
            {
            }

            return result;
        }

        private bool SetPakcketSizeOpt(bool blOpt)
        {
            bool result = false;
            string optvalue = "0";
            if(blOpt)
            {
                optvalue = "1";
            }
 
            // Registry.SetValue needs the hive name at the start of the path, unlike the relative
            // path used when reading.
            string subKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\MivaDex\StarIO";
            string valueName = "USBPrinterClassPacketDataSize";

            try
            {
                // The full-path overload creates the key if it is absent and stores a string. On
                // any exception the method returns false.
                Microsoft.Win32.Registry.SetValue(subKey, valueName, optvalue);
                result = true;
            }
            catch
            {
            }

            return result;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStarIOSetting));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AccessibleDescription = null;
            this.checkBox1.AccessibleName = null;
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.BackgroundImage = null;
            this.checkBox1.Font = null;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FrmStarIOSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStarIOSetting";
            this.ResumeLayout(false);
        }
    }
}
