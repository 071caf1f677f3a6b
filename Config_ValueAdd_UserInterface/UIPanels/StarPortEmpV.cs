/*
 * Singleton WinForms panel that holds the settings for a Star emulation port. On first access it
 * reads the tool, the caller and the device name from the command line. When launched from the
 * printer driver, it also reads the queue's port and emulator config path from the Windows printer
 * registry. In every case it then reads resource paths from a configuration registry key. All
 * values live in public static fields shared across the program, so setStartProperties must run
 * after the panel exists or construction will overwrite its values. Disposing the panel drops the
 * singleton, so the next Instance access rebuilds it and reads everything again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using Config_ValueAdd_UserInterface;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    // The StarPort panel.
    public sealed class StarPortEmpV : BasePanelPort
    {
        /// <summary>
        /// These fields are static, so every instance and other code see the same values.
        /// getDevInfo fills most of them at construction, and setStartProperties can overwrite
        /// several of them afterwards.
        /// </summary>
        public static string strTool, strFrom, strDevName, strQueueName, strInterfaceName, strEmulation, strconfigLocation, strDefaultConfigLocation;
        /// <summary>
        /// Backs isModifiedItems and is shared by all instances.
        /// </summary>
        public static bool blItemChange;
        public static string strUsingPortName;
        public static string strStarConfigRes;
        public static string strESCPOSConfigRes;
        public static string strMSW_Star;
        public static string strMSW_ESCPOS;
        public static string strConfigLocation_PD;
        public static string strConfigLocation_VPE;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing the singleton after disposal makes the next Instance call construct a fresh
            // panel instead of handing back a disposed one.
            theInstance = null;
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StarPortEmpV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.Name = "StarPortEmpV";
            this.ResumeLayout(false);

        }


        // The panel instance.
        private static StarPortEmpV theInstance;


        private StarPortEmpV()
        {
            // Required for WinForms Designer support
            InitializeComponent();
            // Reset before getDevInfo, which sets it back to true when the printer queue has no
            // stored emulator config path.
            blItemChange = false;
            getDevInfo();
        }

        // Gets the panel instance.
        public static StarPortEmpV Instance
        {
            get
            {
                // Created lazily with no locking; the first access runs the constructor, which
                // does the command-line and registry reads.
                if (theInstance == null)
                {
                    theInstance = new StarPortEmpV();
                }
                return theInstance;
            }
        }

        // Returns whether the settings were changed.
        public bool isModifiedItems
        {
            get { return blItemChange; }
            set { blItemChange = value; }
        }

        /// <summary>
        /// Replaces the values getDevInfo read at construction; strQueueName is left unchanged.
        /// </summary>
        public void setStartProperties(string strTool_, string strFrom_, string strDevName_,
            string strInterfaceName_, string strEmulation_, string strDefaultConfigLocation_, string strUsingPortName_)
        {
            strTool = strTool_;
            strFrom = strFrom_;
            strDevName = strDevName_;
            strInterfaceName = strInterfaceName_;
            strEmulation = strEmulation_;
            strDefaultConfigLocation = strDefaultConfigLocation_;
            strUsingPortName = strUsingPortName_;
        }

        public void setValueAddConfigPath(string strDefaultConfigLocation_)
        {
            strDefaultConfigLocation = strDefaultConfigLocation_;
        }

        public string getValueAddConfigPath()
        {
            return strDefaultConfigLocation;
        }

        public String getUsingPortName()
        {
            return strUsingPortName;
        }

        /// <summary>
        /// Expects at least four command-line entries: the program path, then the tool, the caller
        /// and the device name. When the caller is "PrinterDriver" it expects at least seven, with
        /// index 6 holding the print queue name.
        /// </summary>
        private void getDevInfo()
        {
            strQueueName = "";
            string[] arguments = Environment.GetCommandLineArgs();
            strTool = arguments[1];
            strFrom = arguments[2];
            strDevName = arguments[3];

            if (strFrom == "PrinterDriver")
            {
                strQueueName = arguments[6];
                strEmulation = "star";

                RegistryKey keyHKLM = Registry.LocalMachine;
                string subKeyStr;
                // Each installed print queue has a subkey under this Windows printer registry path
                // holding its Port value.
                subKeyStr = @"SYSTEM\CurrentControlSet\Control\Print\Printers\" + strQueueName;
                keyHKLM = keyHKLM.OpenSubKey(subKeyStr);
                // Maps the Windows port name to strUsingPortName: a port starting with "USB"
                // becomes "usbprn:" plus the queue name, and "IP_host" becomes "tcp:host". Any
                // other name just loses its colons, so "COM1:" becomes "COM1".
                if (((String)keyHKLM.GetValue("Port")).StartsWith("USB"))
                    strUsingPortName = "usbprn:" + strQueueName;
                else if (((String)keyHKLM.GetValue("Port")).StartsWith("IP_"))
                    strUsingPortName = ((String)keyHKLM.GetValue("Port")).Replace("IP_", "tcp:");
                else
                {
                    strUsingPortName = (String)keyHKLM.GetValue("Port");
                    strUsingPortName = strUsingPortName.Replace(":", "");
                }

                // A queue without this value gets "New" as its config location and is flagged as
                // changed, so the new configuration counts as unsaved.
                if (keyHKLM.GetValue("gdiCommandEmulatorConfigPath") == null)
                {
                    strDefaultConfigLocation = "New";
                    blItemChange = true;
                }
                else
                    strDefaultConfigLocation = (string)keyHKLM.GetValue("gdiCommandEmulatorConfigPath");
                keyHKLM.Close();
            }

            // Read whether or not the panel was launched from the printer driver; these paths come
            // from the application's own configuration key under HKLM.
            RegistryKey key;
            key = Registry.LocalMachine;
            key = key.OpenSubKey(@"SOFTWARE\\MivaDex\\HSP7000\\Configuration");

            strconfigLocation = (string)key.GetValue("ManagementXML Path");
            strStarConfigRes = (string)key.GetValue("Star_Config Path");
            strESCPOSConfigRes = (string)key.GetValue("ESCPOS_Config Path");
            strMSW_Star = (string)key.GetValue("MSW_Star Path");
            strMSW_ESCPOS = (string)key.GetValue("MSW_EscPos Path");
            strConfigLocation_PD = (string)key.GetValue("ConfigLocation_PD");
            strConfigLocation_VPE = (string)key.GetValue("ConfigLocation_VPE");

            key.Close();
        }

    }

}
