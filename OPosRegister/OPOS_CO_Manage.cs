/*
 * Detects and manages OPOS printer, cash drawer and MICR control objects on the local machine. The
 * constructor reads each control's class key under HKEY_LOCAL_MACHINE once and caches two flags
 * per device: whether the key exists, and whether its description matches one specific vendor
 * string. The register and unregister methods run a REGSVR32.EXE kept under the application base
 * path, silently, and wait for it to finish. The health-check methods load a control by its ProgID
 * and run Open, ClaimDevice, DeviceEnabled and CheckHealth on one logical device, always closing
 * once Open has succeeded.
 */
namespace OPosRegister
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using MyDebug;
	using GetEnvUtl;

    /// <summary>
    /// OPOS CO Register Manager
    /// </summary>
    public class OPOS_CO_Manage
    {
        /// <summary>
        /// These six flags are set only by the constructor, so they show the registry as it was
        /// when the object was built; a later register or unregister call does not refresh them.
        /// </summary>
        private bool myPrtCOInstalled = false;
        private bool myIsDalterelPrtCO = false;
        private bool myDrawerCOInstalled = false;
        private bool myIsDalterelDrawerCO = false;
        private bool myMICRCOInstalled = false;
        private bool myIsDalterelMICRCO = false;

        /// <summary>
        /// プリンターCOインストール済み
        /// </summary>
        public bool IsPrtCOInstalled
        {
            get { return myPrtCOInstalled; }
        }

        /// <summary>
        /// DALTEREL プリンターCO
        /// </summary>
        public bool IsDalterelPrtCO
        {
            get { return myIsDalterelPrtCO; }
        }

        /// <summary>
        /// ドロアーCOインストール済み
        /// </summary>
        public bool IsDrawerCOInstalled
        {
            get { return myDrawerCOInstalled; }
        }

        /// <summary>
        /// DALTEREL ドロアーCO
        /// </summary>
        public bool IsDalterelDrawerCO
        {
            get { return myIsDalterelDrawerCO; }
        }

        /// <summary>
        /// MICR COインストール済み
        /// </summary>
        public bool IsMICRCOInstalled
        {
            get { return myMICRCOInstalled; }
        }

        /// <summary>
        /// DALTEREL MICR CO
        /// </summary>
        public bool IsDalterelMICRCO
        {
            get { return myIsDalterelMICRCO; }
        }

		/// <summary>
		/// Its BasePath is the root folder for the REGSVR32.EXE path built in each register and
		/// unregister method.
		/// </summary>
		private GetAppPath myPath = new GetAppPath();

		/// <summary>
		/// Constructor
		/// </summary>
		public OPOS_CO_Manage()
		{
			// Each local starts as the HKEY_LOCAL_MACHINE root and is then replaced by the
			// OpenSubKey result, which is null when the class key does not exist.
			RegistryKey myPrintKey = Registry.LocalMachine;
			RegistryKey myDrawerKey = Registry.LocalMachine;
			RegistryKey myMICRKey = Registry.LocalMachine;
			string mySubKeyPrint = @"SOFTWARE\Classes\OPOS.POSPrinter";
			string mySubKeyDrawer = @"SOFTWARE\Classes\OPOS.CashDrawer";
			string mySubKeyMICR = @"SOFTWARE\Classes\OPOS.MICR";
			// Reused by all three device sections; each section overwrites it before comparing.
			string Description = "";

			//----- Printer
			myPrtCOInstalled = false;
            myIsDalterelPrtCO = false;
			myPrintKey = myPrintKey.OpenSubKey(mySubKeyPrint);
			if (myPrintKey != null)
			{
				myPrtCOInstalled = true;
				// Reads the key's default (unnamed) value; if it is missing, the cast gives null
				// and the comparison below is simply false.
				Description = (string)myPrintKey.GetValue("");
				// An exact, case-sensitive match is required, so any other description leaves the
				// vendor flag false while the installed flag stays true.
				if (Description == "DALTEREL OPOS POSPrinter Control")
				{
					myIsDalterelPrtCO = true;
				}
				myPrintKey.Close();
			}

			//----- Drawer
			myDrawerCOInstalled = false;
			myIsDalterelDrawerCO = false;
			myDrawerKey = myDrawerKey.OpenSubKey(mySubKeyDrawer);
			if (myDrawerKey != null)
			{
				myDrawerCOInstalled = true;
				Description = (string)myDrawerKey.GetValue("");
				if (Description == "DALTEREL OPOS CashDrawer Control")
				{
					myIsDalterelDrawerCO = true;
				}
				myDrawerKey.Close();
			}
			//----- MICR
			myMICRCOInstalled = false;
			myIsDalterelMICRCO = false;
			myMICRKey = myMICRKey.OpenSubKey(mySubKeyMICR);
			// Returning here is equivalent to the printer and drawer branches because the MICR
			// section is the last step of the constructor.
			if (myMICRKey == null) return;
			myMICRCOInstalled = true;
			Description = (string)myMICRKey.GetValue("");
			if (Description == "DALTEREL OPOS MICR Control")
			{
				myIsDalterelMICRCO = true;
			}
			myMICRKey.Close();
		}
        /// <summary>
        /// プリンターCO登録
        /// </summary>
        public bool RegPrinterCO()
		{
			MyDebugUtl dbg = new MyDebugUtl();
			bool rtn = false;
			// The OCX in the option string has no folder, so regsvr32 has to locate it by its
			// normal DLL search from the process it starts.
			string exeName = myPath.BasePath + @"\MivaDex OPOS Register 2008 Ver1.8.9\REGSVR32.EXE";
			string opt = @"/s POSPrinterCO.ocx";

			dbg.Print(exeName);
			dbg.Print(opt);
			try
			{
				// If the executable cannot be started, the exception is caught below and the
				// method returns false; WaitForExit blocks the caller until regsvr32 ends.
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, opt);	
				p.WaitForExit();	
				// True means the tool was started and exited with code zero; with /s it shows no
				// message, so a failed registration is reported only through the return value.
				rtn = (p.ExitCode == 0);
			}
			catch
			{
				dbg.Print("[FAIL] Register Printer CO");
			}
			return rtn;
		}
        /// <summary>
		/// プリンターCO登録（解除）
        /// </summary>
        public bool UnRegPrinterCO()
		{
			MyDebugUtl dbg = new MyDebugUtl();
			bool rtn = false;
			string exeName = myPath.BasePath + @"\MivaDex OPOS Register 2008 Ver1.8.9\REGSVR32.EXE";
			// The /u switch makes regsvr32 unregister the control; otherwise this follows the same
			// start, wait and exit-code steps as RegPrinterCO.
			string opt = @"/s /u POSPrinterCO.ocx";

			dbg.Print(exeName);
			dbg.Print(opt);
			try
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, opt);	
				p.WaitForExit();	
				rtn = (p.ExitCode == 0);
			}
			catch
			{
				dbg.Print("[FAIL] UnRegister Printer CO");
			}
			return rtn;
		}
        /// <summary>
        /// ドロアーCO登録
        /// </summary>
        public bool RegDrawerCO()
		{
			MyDebugUtl dbg = new MyDebugUtl();
			bool rtn = false;
			string exeName = myPath.BasePath + @"\MivaDex OPOS Register 2008 Ver1.8.9\REGSVR32.EXE";
			// Same flow as RegPrinterCO, applied to the cash drawer control.
			string opt = @"/s CashDrawerCO.ocx";

			dbg.Print(exeName);
			dbg.Print(opt);
			try
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, opt);	
				p.WaitForExit();	
				rtn = (p.ExitCode == 0);
			}
			catch
			{
				dbg.Print("[FAIL] Register Printer CO");
			}
			return rtn;
		}
        /// <summary>
        /// ドロアーCO登録（解除）
        /// </summary>
        public bool UnRegDrawerCO()
		{
			MyDebugUtl dbg = new MyDebugUtl();
			bool rtn = false;
			string exeName = myPath.BasePath + @"\MivaDex OPOS Register 2008 Ver1.8.9\REGSVR32.EXE";
			// Unregisters the cash drawer control in the same way as UnRegPrinterCO.
			string opt = @"/s /u CashDrawerCO.ocx";

			dbg.Print(exeName);
			dbg.Print(opt);
			try
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, opt);	
				p.WaitForExit();	
				rtn = (p.ExitCode == 0);
			}
			catch
			{
				dbg.Print("[FAIL] UnRegister Printer CO");
			}
			return rtn;
		}
        /// <summary>
        /// MICR CO登録
        /// </summary>
        public bool RegMICRCO()
		{
			MyDebugUtl dbg = new MyDebugUtl();
			bool rtn = false;
			string exeName = myPath.BasePath + @"\MivaDex OPOS Register 2008 Ver1.8.9\REGSVR32.EXE";
			// Same flow as RegPrinterCO, applied to the MICR control.
			string opt = @"/s MICRCO.ocx";

			dbg.Print(exeName);
			dbg.Print(opt);
			try
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, opt);	
				p.WaitForExit();	
				rtn = (p.ExitCode == 0);
			}
			catch
			{
				dbg.Print("[FAIL] Register MICR CO");
			}
			return rtn;
		}
        /// <summary>
        /// MICR CO登録（解除）
        /// </summary>
        public bool UnRegMICRCO()
		{
			MyDebugUtl dbg = new MyDebugUtl();
			bool rtn = false;
			string exeName = myPath.BasePath + @"\MivaDex OPOS Register 2008 Ver1.8.9\REGSVR32.EXE";
			// Unregisters the MICR control in the same way as UnRegPrinterCO.
			string opt = @"/s /u MICRCO.ocx";

			dbg.Print(exeName);
			dbg.Print(opt);
			try
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeName, opt);	
				p.WaitForExit();	
				rtn = (p.ExitCode == 0);
			}
			catch
			{
				dbg.Print("[FAIL] UnRegister MICR CO");
			}
			return rtn;
		}

        /// <summary>
        /// プリンタ疎通確認
        /// </summary>
        /// <param name="DeviceLogicalName">OPOSLogical Device Name</param>
		public void CheckHealthPrinter(string DeviceLogicalName)
        {
            // A null name ends the check without doing anything or raising an error; an empty
            // string still goes on to Open.
            if (DeviceLogicalName == null) { return; }

            //  CreateInstance Printer
            Type PrinterType = Type.GetTypeFromProgID("OPOS.POSPrinter", true);
            // Passing true to GetTypeFromProgID makes it throw when OPOS.POSPrinter is not
            // registered, rather than returning null. The resolved type's GUID, as a string, is
            // what the wrapper is built from.
            OPosCO.OPOSPOSPrinterCO PrinterCO = new OPosCO.OPOSPOSPrinterCO(PrinterType.GUID.ToString());

            //  CreateControlInstance
            PrinterCO.CreateControl();

            //  Specify a device
            if (PrinterCO.Open(DeviceLogicalName) == (int)OPosCommon.OposCommon.OPOS_SUCCESS)
            {
                // The steps follow the OPOS order: a device must be claimed before it can be
                // enabled, and enabled before CheckHealth is valid. ClaimDevice(0) waits for
                // nothing and fails at once if the device is held elsewhere. If Open does not
                // return success, the method returns without claiming, enabling or reporting
                // anything.
                try
                {
                    //  An exclusive right is acquired.
                    if (PrinterCO.ClaimDevice(0) != (int)OPosCommon.OposCommon.OPOS_SUCCESS)
                    {
                        // The exception still passes through the finally block, so the opened
                        // device is closed before it reaches the caller.
                        throw new Exception("*** ClaimDevice ***");
                    }

                    //  It becomes the device permission condition.
                    PrinterCO.DeviceEnabled = true;
                    // Setting DeviceEnabled gives no return value, so its outcome is read from
                    // ResultCode right after the assignment.
                    if (PrinterCO.ResultCode != (int)OPosCommon.OposCommon.OPOS_SUCCESS)
                    {
                        throw new Exception("*** DeviceEnabled ***");
                    }

                    //  CheckHealth
                    PrinterCO.CheckHealth((int)OposPOSPrinterConst.OPOS_CH_INTERACTIVE);
                }
                catch (Exception)
                {
                    // A bare throw keeps the original stack trace, so the caller sees where the
                    // step failed.
                    throw;
                }
                finally
                {
                    // Runs on success and on failure alike, once Open has succeeded, so the claim
                    // and the opened device are released.
                    PrinterCO.Close();
                }
            }
        }

        /// <summary>
        /// ドロアー疎通確認
        /// </summary>
        /// <param name="DeviceLogicalName">OPOSLogical Device Name</param>
		public void CheckHealthDrawer(string DeviceLogicalName)
        {
            // Same null rule as CheckHealthPrinter: a null name returns without any check.
            if (DeviceLogicalName == null) { return; }

            //  CreateInstance Drawer
            Type DrawerType = Type.GetTypeFromProgID("OPOS.CashDrawer", true);
            // Throws if OPOS.CashDrawer is not registered; the control is built from that type's
            // GUID.
            OPosCO.OPOSCashDrawerCO DrawerCO = new OPosCO.OPOSCashDrawerCO(DrawerType.GUID.ToString());

            //  CreateControlInstance
            DrawerCO.CreateControl();

            //  Specify a device
            if (DrawerCO.Open(DeviceLogicalName) == (int)OPosCommon.OposCommon.OPOS_SUCCESS)
            {
                // Same Open, ClaimDevice, DeviceEnabled and CheckHealth sequence as the printer
                // check, with ClaimDevice failing at once if the drawer is already held.
                try
                {
                    //  An exclusive right is acquired.
                    if (DrawerCO.ClaimDevice(0) != (int)OPosCommon.OposCommon.OPOS_SUCCESS)
                    {
                        throw new Exception("*** ClaimDevice ***");
                    }

                    //  It becomes the device permission condition.
                    DrawerCO.DeviceEnabled = true;
                    if (DrawerCO.ResultCode != (int)OPosCommon.OposCommon.OPOS_SUCCESS)
                    {
                        throw new Exception("*** DeviceEnabled ***");
                    }

                    //  CheckHealth
                    DrawerCO.CheckHealth((int)OposPOSPrinterConst.OPOS_CH_INTERACTIVE);
                }
                catch (Exception)
                {
                    throw;                
                }
                finally
                {
                    // Releases the drawer whether the sequence ended normally or with an
                    // exception.
                    DrawerCO.Close();
                }
            }
		}   
     

        /// <summary>
        /// MICR疎通確認
        /// </summary>
        /// <param name="DeviceLogicalName">OPOSLogical Device Name</param>
		public void CheckHealthMICR(string DeviceLogicalName)
        {
            // Same null rule as the other checks.
            if (DeviceLogicalName == null) { return; }

            //  CreateInstance MICR
            Type MICRType = Type.GetTypeFromProgID("OPOS.MICR", true);
            // Throws if OPOS.MICR is not registered; the control is built from that type's GUID.
            OPosCO.OPOSMicrCO MICRCO = new OPosCO.OPOSMicrCO(MICRType.GUID.ToString());

            //  CreateControlInstance
            MICRCO.CreateControl();

            //  Specify a device
            if (MICRCO.Open(DeviceLogicalName) == (int)OPosCommon.OposCommon.OPOS_SUCCESS)
            {
                // Same claim, enable and check order as the printer and drawer checks; a failed
                // ClaimDevice or DeviceEnabled ends in an exception after Close has run.
                try
                {
                    //  An exclusive right is acquired.
                    if (MICRCO.ClaimDevice(0) != (int)OPosCommon.OposCommon.OPOS_SUCCESS)
                    {
                        throw new Exception("*** ClaimDevice ***");
                    }

                    //  It becomes the device permission condition.
                    MICRCO.DeviceEnabled = true;
                    if (MICRCO.ResultCode != (int)OPosCommon.OposCommon.OPOS_SUCCESS)
                    {
                        throw new Exception("*** DeviceEnabled ***");
                    }

                    //  CheckHealth
                    MICRCO.CheckHealth((int)OposPOSPrinterConst.OPOS_CH_INTERACTIVE);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Closes the MICR device on every path that got past a successful Open.
                    MICRCO.Close();
                }
            }
		}   

    }
}
