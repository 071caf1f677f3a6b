/*
 * Provides one shared settings panel whose load and save buttons forward to the JavaPOSApp
 * singleton, with the shown file path kept in a label and the save button toggled from outside.
 * Building the instance reads command-line arguments and a machine-wide registry key into public
 * static strings for other code to read. Disposing clears the cached instance, so the next
 * Instance access builds a new panel and reads them again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ServiceProcess;
using Microsoft.Win32;
using Config_ValueAdd_UserInterface.Properties;
using System.IO;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public sealed class StarPortJava : BasePanelPort
    {
        public static string strTool;
        public static string strFrom;
        public static string strDevName;
        public static string strQueueName;
        public static string strconfigLocation;
        public static string strMSW_Star;
        public static string strMSW_ESCPOS;

        private static StarPortJava theInstance = null;
        private System.ComponentModel.IContainer components = null;       
        /// <summary>
        /// Needs at least four command-line arguments, index 0 being the program path, and seven
        /// when argument 2 is "PrinterDriver"; fewer throws IndexOutOfRangeException. Example:
        /// [exe, tool, PrinterDriver, dev, a, b, q] sets strQueueName to "q".
        /// </summary>
        private void getDevInfo()
        {
             string[] argus  = System.Environment.GetCommandLineArgs();

             strTool = "";
             strFrom = "";
             strDevName = "";
             strQueueName = "";
             strconfigLocation = "";

             strTool = argus[1];
             strFrom = argus[2];
             strDevName = argus[3];

             if(strFrom == "PrinterDriver")
             {
                 strQueueName = argus[6];
             }
             
             RegistryKey HKLM = Registry.LocalMachine;
             // OpenSubKey returns null if the key is absent, making the GetValue calls below
             // throw; an absent value is read as null.
             HKLM = HKLM.OpenSubKey(@"SOFTWARE\\MivaDex\\HSP7000\\Configuration");
             strconfigLocation = (string)HKLM.GetValue("ManagementXML Path");
             strMSW_Star = (string)HKLM.GetValue("MSW_Star Path");
             strMSW_ESCPOS = (string)HKLM.GetValue("MSW_EscPos Path");

             HKLM.Close();

        }

        /// <summary>
        /// Private so panels come only through Instance; controls exist before device info is read.
        /// </summary>
        private StarPortJava()
        {
            InitializeComponent();
            getDevInfo();
        }

        public static StarPortJava Instance
        {
            get
            {
                // Created on first access and reused until Dispose resets it.
                if (theInstance == null)
                {
                    theInstance = new StarPortJava();
                }
                return theInstance;
            }
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnLoadXmlFile;
        private System.Windows.Forms.Button btnSaveXmlFile;
        private System.Windows.Forms.Label lblXmlFileName;
        private System.Windows.Forms.Label lblXmlFileFullPath;

        public bool changebtnSaveXmlFile
        {
            set
            {
                this.btnSaveXmlFile.Enabled = value;
            }
        }


        /// <summary>
        /// The label text serves as the stored path, so reading returns the last value assigned or
        /// any text set from resources.
        /// </summary>
        public string xmlFileFullPath
        {
            get
            {
                return this.lblXmlFileFullPath.Text;
            }
            set
            {
                this.lblXmlFileFullPath.Text = value;
            }
        }
       

        private void btnLoadXmlFile_Click(object sender, EventArgs e)
        {
            JavaPOSApp.Instance.LoadXmlFile();
        }

        private void btnSaveXmlFile_Click(object sender, EventArgs e)
        {
            JavaPOSApp.Instance.SaveXmlFile();
        }

        #region Designer Generated Code

        /// <summary>
        /// Clean to ressources which are used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                
                if(components != null)
                {
                   components.Dispose();
                }
            }
            base.Dispose(disposing);
            // Clearing the cache means Instance does not return this disposed panel again.
            theInstance = null;
        }

        /// <summary>
        /// This method is needed for Windows Forms Designer support.
        /// Editing the content of this method with code editor is not a must.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StarPortJava));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLoadXmlFile = new System.Windows.Forms.Button();
            this.btnSaveXmlFile = new System.Windows.Forms.Button();
            this.lblXmlFileName = new System.Windows.Forms.Label();
            this.lblXmlFileFullPath = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnLoadXmlFile);
            this.groupBox1.Controls.Add(this.btnSaveXmlFile);
            this.groupBox1.Controls.Add(this.lblXmlFileName);
            this.groupBox1.Controls.Add(this.lblXmlFileFullPath);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // 
            // btnLoadXmlFile
            // 
            this.btnLoadXmlFile.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnLoadXmlFile, "btnLoadXmlFile");
            this.btnLoadXmlFile.Name = "btnLoadXmlFile";
            this.btnLoadXmlFile.UseVisualStyleBackColor = true;
            this.btnLoadXmlFile.Click += new System.EventHandler(this.btnLoadXmlFile_Click);
            // 
            // btnSaveXmlFile
            // 
            this.btnSaveXmlFile.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnSaveXmlFile, "btnSaveXmlFile");
            this.btnSaveXmlFile.Name = "btnSaveXmlFile";
            this.btnSaveXmlFile.UseVisualStyleBackColor = true;
            this.btnSaveXmlFile.Click += new System.EventHandler(this.btnSaveXmlFile_Click);
            // 
            // lblXmlFileName
            // 
            resources.ApplyResources(this.lblXmlFileName, "lblXmlFileName");
            this.lblXmlFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblXmlFileName.Name = "lblXmlFileName";
            // 
            // lblXmlFileFullPath
            // 
            resources.ApplyResources(this.lblXmlFileFullPath, "lblXmlFileFullPath");
            this.lblXmlFileFullPath.Name = "lblXmlFileFullPath";
            // 
            // StarPortJava
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "StarPortJava";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
