/*
 * Keeps an in-memory catalog of known printer, cash drawer and MICR service-object series and
 * models, and moves OPOS registry entries under
 * HKEY_LOCAL_MACHINE\SOFTWARE\OLEforRetail\ServiceOPOS between that tree and per-device lists. The
 * constructor fills the catalog. Each ReadAll…FromReg method rebuilds its device list from the
 * registry subkeys whose Model value matches a catalog model. Each WriteAll…toReg method deletes
 * every matching subkey and then recreates one subkey per list entry, so a list left empty removes
 * all matching entries and writes nothing. The Reg…SODll methods run a bundled regsvr32 silently
 * and report success from its exit code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace OPosRegister
{
    /// <summary>
    /// 
    /// Printer, Drawer and MICR SO Objects Management
    /// for OPOSInstallCheck application.
    /// - Printer, Drawer and MICR SO Objects Generate
    /// - Printer, Drawer and MICR Get SO Value from registry
    /// - Printer, Drawer and MICR Set SO Value into registry
    /// 
    /// </summary>
    public class OPOS_SO_Manage
    {
        /// <summary>
        /// Debug writer shared by the read, write and show methods; the Reg…SODll methods declare
        /// their own local instance, which hides this field inside them.
        /// </summary>
        MyDebug.MyDebugUtl _Debug = new MyDebug.MyDebugUtl();

        /// <summary>
        /// ReadAllPrtSOFromReg replaces the contents of this list, one PrinterSO per matching
        /// logical-name subkey, and WriteAllPrtSOtoReg writes the entries back in list order.
        /// </summary>
        public ArrayList PrinterSOList = new ArrayList();	    ///<summary>List of Printer Service Object Classes</summary>
        /// <summary>
        /// Series built by the constructor. Printer models are built from these series, and the
        /// writer takes Service, Version, DeviceClass and the default value from a model's Series.
        /// </summary>
        public ArrayList SOPrtSeriesList = new ArrayList();	    ///<summary>List of Printer Service Object Series Classes</summary>
        /// <summary>
        /// Catalog of accepted printer models. The printer reader loads, and the writer deletes,
        /// only those registry entries whose Model value equals a Model in this list. Each
        /// PrinterSO created by the reader is handed this same list.
        /// </summary>
        public ArrayList SOPrtModelList = new ArrayList();	    ///<summary>List of Printer Service Object Model Classes</summary>

        /// <summary>
        /// Drawer counterparts of the three printer lists, used in the same way by the drawer
        /// reader, the drawer writer and m_IsTargetDrawerSO.
        /// </summary>
        public ArrayList DrawerSOList = new ArrayList();	    ///<summary>List of Drawer Service Object Classes</summary>
        public ArrayList SODrawerSerieslList = new ArrayList(); ///<summary>List of Drawer Service Object Series Classes</summary>
        public ArrayList SODrawerModelList = new ArrayList();   ///<summary>List of Drawer Service Object Model Classes</summary>

        /// <summary>
        /// MICR counterparts of the three printer lists, used by the MICR reader, the MICR writer
        /// and m_IsTargetMICRSO.
        /// </summary>
        public ArrayList MICRSOList = new ArrayList();          ///<summary>List of MICR Service Object Classes</summary>
        public ArrayList SOMICRSeriesList = new ArrayList();    ///<summary>List of MICR Service Object Series Classes</summary>
        public ArrayList SOMICRModelList = new ArrayList();     ///<summary>List of MICR Service Object Model Classes</summary>

        /// <summary>
        /// Steps of the state machine shared by all three writers. ST_INI moves straight to
        /// ST_GEN_KEY, which makes sure the device-class key exists. ST_CLR deletes
        /// catalog-matching subkeys, ST_WR recreates subkeys from the list, and ST_FIN ends the
        /// loop.
        /// </summary>
        enum RegWrState
        {
            ST_INI,
            ST_GEN_KEY,
            ST_CLR,
            ST_WR,
            ST_FIN
        };

        /// <summary> 
        /// Class Constructor
        /// </summary>
        public OPOS_SO_Manage()
        {
            // The device lists are freshly created and empty at this point, so these clears change
            // nothing. Each Create… call appends to the catalog lists, and each runs once per
            // instance.
            PrinterSOList.Clear();
            CreateHSP7000PrtSO();
            
            DrawerSOList.Clear();
            CreateHSP7000DrawerSO();

            MICRSOList.Clear();
            CreateHSP7000MICRSO();
        }

        /// <summary> 
        /// Get SO values from registry
        /// </summary>
        /// <returns>bool</returns>
        public bool GetSOObjects()
        {
            // Only the printer list is reloaded here. The result is true whenever
            // ReadAllPrtSOFromReg returns without throwing.
            bool bRet = false;
            ReadAllPrtSOFromReg();
            bRet = true;
            return bRet;
       }

        /// <summary>
        /// Set SO values into registry
        /// </summary>
        /// <returns>
        /// true : Success
        /// false: Fail
        /// </returns>
        public bool SetSOObjects()
        {
            return false;
        }

        /// <summary>
        /// Object Printer SO write to registry
        /// </summary>
        public void WriteAllPrtSOtoReg()
        {
            // The printer list is written in the steps named by RegWrState. With a non-empty list
            // the states run ST_INI, ST_GEN_KEY, ST_CLR, ST_WR and then ST_FIN, so the loop makes
            // four passes before it stops.
            _Debug.Print("// WriteAllPrtSOtoReg() //");

            // Every key below is opened from HKEY_LOCAL_MACHINE, so creating, deleting or writing
            // needs rights to change that hive. Nothing in this method catches, so a denied access
            // throws out to the caller.
            RegistryKey RegKey = Registry.LocalMachine;
            RegistryKey RwKey;

            // Parent key of all POSPrinter logical names, where each subkey name is one logical
            // name. ReadAllPrtSOFromReg reads from the same path.
            string sRegSoftware = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
            SOPrtModel sTargetSO = null;

            RegWrState status = RegWrState.ST_INI;

            // Each pass handles one state and sets the next one. The loop ends as soon as a step
            // sets ST_FIN, and that includes the case where the parent key cannot be created.
            while (status != RegWrState.ST_FIN)
            {
                switch (status)
                {
                    case RegWrState.ST_INI:
                         status = RegWrState.ST_GEN_KEY;
                        break;
                    case RegWrState.ST_GEN_KEY:
                        // CreateSubKey opens the key if it already exists and creates it
                        // otherwise. This step only makes sure the parent exists before the clear
                        // step opens it, so the returned handle is closed at once.
                        RegistryKey CKey = RegKey.CreateSubKey(sRegSoftware);
                        if (CKey == null)
                        {
                            status = RegWrState.ST_FIN;
                        }
                        else
                        {
                            CKey.Close();
                            status = RegWrState.ST_CLR;
                        }      
                        break;

                    case RegWrState.ST_CLR:

                        ///////////////////     Clear old SO values       ///////////////////
                        ////////// It MUST clear only OPOSInstallCheck target SO 
                        RwKey = RegKey.OpenSubKey(sRegSoftware, true);
                        if (RwKey == null)
                        {
                            RwKey.Close();
                        }
                        else
                        {
                            // GetSubKeyNames returns an array copied at this moment, so deleting
                            // subkeys inside the loop below does not disturb the enumeration.
                            string[] LogicalNames = RwKey.GetSubKeyNames();

                            foreach (string deleteLN in LogicalNames)
                            {
                                // The subkey is opened only to read its Model value. A subkey
                                // without Model gives null, which matches no catalog entry, so
                                // that subkey is left in place.
                                RegistryKey DelSubKey = RegKey.OpenSubKey(sRegSoftware + "\\" + deleteLN, true);

                                sTargetSO = m_IsTargetSO((string)DelSubKey.GetValue("Model"));

                                DelSubKey.Close();

                                _Debug.Print("== " + sRegSoftware + "\\" + deleteLN);

                                // Only entries whose Model is in SOPrtModelList are removed;
                                // subkeys for other models stay untouched. For example, with
                                // subkeys A, B and C where only B's Model is a catalog model, only
                                // B and everything under it is deleted, and this happens even when
                                // B is absent from PrinterSOList.
                                if (sTargetSO != null)
                                {
                                    _Debug.Print("== DeleteReg == " + sRegSoftware + "\\" + deleteLN);

                                    // DeleteSubKeyTree removes the named subkey together with any
                                    // nested keys, relative to the parent opened writable above.
                                    RwKey.DeleteSubKeyTree(deleteLN);
                                }
                            }
                            RwKey.Close();

                            // An empty list stops right after the clear, so calling this with no
                            // entries removes every catalog-matching printer entry and writes
                            // nothing.
                            if (PrinterSOList.Count == 0)
                            {
                                status = RegWrState.ST_FIN;
                            }
                            else
                            {
                                status = RegWrState.ST_WR;
                            }
                        }
                        break;

                    case RegWrState.ST_WR:   ///////////////////     Write new SO values       ///////////////////
                        // Reached only from ST_CLR with a non-empty list, so this count check
                        // repeats the guard made there.
                        if (PrinterSOList.Count == 0)
                        {
                            status = RegWrState.ST_FIN;
                        }
                        else
                        {
                            // Entries are written in list order. Two entries with the same
                            // LogicalName_Current share one subkey, and the later entry's values
                            // overwrite the earlier entry's values.
                            foreach (PrinterSO pSoObj in PrinterSOList)
                            {
                                // The parent is reopened writable for each entry so that
                                // CreateSubKey can add the logical-name subkey. CreateSubKey also
                                // succeeds when that subkey already exists.
                                RwKey = RegKey.OpenSubKey(sRegSoftware, true);
                                RwKey.CreateSubKey(pSoObj.LogicalName_Current);
                                RwKey.Close();

                                // Reopening by full path gives a writable handle on the
                                // logical-name subkey for the SetValue calls below.
                                RwKey = RegKey.OpenSubKey(sRegSoftware + "\\" + pSoObj.LogicalName_Current, true);

                                // An empty value name sets the key's default value. SetValue
                                // throws when given null, so every unguarded property written here
                                // must be non-null before this method runs.
                                RwKey.SetValue("",              pSoObj.Model_Current.Series.NoNameValue);
	                            RwKey.SetValue("Service",       pSoObj.Model_Current.Series.Service); // "Service" is for usual OPOS
	                            RwKey.SetValue("Version",       pSoObj.Model_Current.Series.Version);
	                            RwKey.SetValue("DeviceClass",   pSoObj.Model_Current.Series.DeviceClass);

                                // Unlike the series values above, these two capability values come
                                // from the PrinterSO entry itself and not from its model.
                                RwKey.SetValue("CapRecNvBitImage",  pSoObj.CapRecNVBitImage_Current);
                                RwKey.SetValue("CapRecPaperCut",    pSoObj.CapRecPaperCut_Current);

                                // Description, Model and Interface come from the selected catalog
                                // model. The Model value written here is what m_IsTargetSO later
                                // matches to recognise this subkey as a catalog entry.
                                RwKey.SetValue("Description",   pSoObj.Model_Current.Description);
	                            RwKey.SetValue("Model",         pSoObj.Model_Current.Model);
                                RwKey.SetValue("Interface",     pSoObj.Model_Current.Interface);
                                // Timeout and Port take the entry's own current values.
                                RwKey.SetValue("Timeout",       pSoObj.TimeOut_Current);
                                RwKey.SetValue("Port",          pSoObj.PortNo_Current);

                                // Serial settings are optional: a null value skips the write, so
                                // the subkey simply lacks that value. Since the old subkey was
                                // deleted in ST_CLR, no earlier Baud, Data, Parity or Stop value
                                // survives.
                                if (pSoObj.PortSetting.Baud.Value_Current != null) RwKey.SetValue("Baud",   pSoObj.PortSetting.Baud.Value_Current);
                                if (pSoObj.PortSetting.Data.Value_Current != null) RwKey.SetValue("Data",   pSoObj.PortSetting.Data.Value_Current);
                                if (pSoObj.PortSetting.Parity.Value_Current != null) RwKey.SetValue("Parity", pSoObj.PortSetting.Parity.Value_Current);
                                if (pSoObj.PortSetting.Stop.Value_Current != null) RwKey.SetValue("Stop",   pSoObj.PortSetting.Stop.Value_Current);

                                RwKey.Close();
                            }
                            ////////////////////////////////////////////////////////
                            status = RegWrState.ST_FIN;
                        }
                        break;

                    // Any state without its own case ends the loop instead of spinning.
                    default:
                        status = RegWrState.ST_FIN;
                        break;
                }
            }
        }

        /// <summary>
        /// Object Printer SO read from registry
        /// </summary>
        public void ReadAllPrtSOFromReg()
        {
	        // Rebuilds PrinterSOList from the registry. For each logical-name subkey under
	        // POSPrinter whose Model matches a catalog model, one PrinterSO is created and filled
	        // from that subkey's values.
	        _Debug.Print( "// ReadAllPrgSoFromReg() //" );
	 
	        // The list is cleared first, so entries from an earlier read, or entries added by
	        // callers, are dropped even when the POSPrinter key is missing.
	        PrinterSOList.Clear();

	        string sRegSoftware = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
	        string LogicalName="";

            SOPrtModel sTargetSO = null;

            RegistryKey SoKey = Registry.LocalMachine;
	        // The key is opened read-only. OpenSubKey returns null when the key is absent, and in
	        // that case the list stays empty.
	        SoKey = SoKey.OpenSubKey(sRegSoftware);
	 
	        if (SoKey != null)
	        {
		        _Debug.Print( "-- SoKey : " + sRegSoftware );
		       
		        // Each subkey name is taken as the logical name of one device.
		        foreach( string LogicalNameReg in SoKey.GetSubKeyNames() )
		        {     
			        LogicalName = LogicalNameReg;
		        
			        _Debug.Print( "  -- LogicalName : " + LogicalName );
		        
			        RegistryKey LogicalNameKey = Registry.LocalMachine;
			        LogicalNameKey = LogicalNameKey.OpenSubKey(sRegSoftware + "\\" + LogicalNameReg);
			        
                    // GetValue returns null for a missing Model, and the cast to string throws if
                    // Model holds a non-string value such as a DWORD. A null or unknown Model
                    // gives a null match, and the subkey is skipped.
                    sTargetSO = m_IsTargetSO((string)LogicalNameKey.GetValue("Model"));

                    if (sTargetSO != null)
                    {
                        PrinterSO pSoObj = new PrinterSO();

                        // The entry receives a reference to the shared catalog list, not a copy,
                        // because ArrayList is a reference type.
                        pSoObj.SOPrtModelList = SOPrtModelList;
            
                        // Model_Current is the catalog object returned by the match, so the writer
                        // later takes series and model values from the catalog rather than from
                        // the registry.
                        pSoObj.Model_Current = sTargetSO; 

				        pSoObj.LogicalName_Current = LogicalNameReg;

				        _Debug.Print("  -- pSO.LogicalNameCurrent : " + pSoObj.LogicalName_Current);

				        // Interface, Timeout and Port are each read into both the _Current and the
				        // _New field, so the two fields start equal. A missing value leaves both
				        // of them null.
				        pSoObj.IFType_Current = (string)LogicalNameKey.GetValue("Interface");
				        pSoObj.IFType_New     = (string)LogicalNameKey.GetValue("Interface");

                        pSoObj.CapRecNVBitImage_Current = (string)LogicalNameKey.GetValue("CapRecNvBitImage");
				        pSoObj.CapRecNVBitImage_New     = (string)LogicalNameKey.GetValue("CapRecPaperOut");

				        pSoObj.TimeOut_Current = (string)LogicalNameKey.GetValue("Timeout");
				        pSoObj.TimeOut_New     = (string)LogicalNameKey.GetValue("Timeout");
                        
                        pSoObj.PortNo_Current  = (string)LogicalNameKey.GetValue("Port");
			            pSoObj.PortNo_New      = (string)LogicalNameKey.GetValue("Port");

                        // Port settings are read into _Current only. Absent values stay null, and
                        // WriteAllPrtSOtoReg treats null as a value to leave out.
                        pSoObj.PortSetting.Baud.Value_Current     = (string)LogicalNameKey.GetValue("Baud");
                        pSoObj.PortSetting.Data.Value_Current     = (string)LogicalNameKey.GetValue("Data");
                        pSoObj.PortSetting.Parity.Value_Current   = (string)LogicalNameKey.GetValue("Parity");
                        pSoObj.PortSetting.Stop.Value_Current     = (string)LogicalNameKey.GetValue("Stop");

                        // Entries are added in registry enumeration order, and the writer later
                        // follows that order.
                        PrinterSOList.Add(pSoObj);
				        
				        // Debug dump of every value in the subkey. The cast assumes string values,
				        // so a non-string value here throws as well.
				        foreach (string saValueName in LogicalNameKey.GetValueNames())
                        {
					        _Debug.Print("  --> " + saValueName + ": " + (string)LogicalNameKey.GetValue(saValueName));
				        }
				        _Debug.Print("");
                    }
			        // The subkey handle is closed whether or not the subkey matched the catalog.
			        LogicalNameKey.Close();
		        }
                    SoKey.Close();
	        }
	        _Debug.Print("");
        }

        /// <summary>
        /// Object Drawer SO write to registry
        /// </summary>
        public void WriteAllDrawerSOtoReg()
        {
            // Uses the same delete-then-write sequence as WriteAllPrtSOtoReg, applied to the
            // CashDrawer tree, DrawerSOList and m_IsTargetDrawerSO. The values written differ,
            // adding Channel1 along with the pulse, status and active settings.
            _Debug.Print("// WriteAllDrawerSOtoReg() //");

            RegistryKey RegKey = Registry.LocalMachine;
            RegistryKey RwKey;

            // Parent key for cash-drawer logical names, shared with ReadAllDrawerSOFromReg.
            string sRegSoftware = @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer";
            SODrawerModel sTargetSO = null;

            RegWrState status = RegWrState.ST_INI;

            while (status != RegWrState.ST_FIN)
            {
                switch (status)
                {
                    case RegWrState.ST_INI:
                         status = RegWrState.ST_GEN_KEY;
                        break;
                    case RegWrState.ST_GEN_KEY:
                        RegistryKey CKey = RegKey.CreateSubKey(sRegSoftware);
                        if (CKey == null)
                        {
                            status = RegWrState.ST_FIN;
                        }
                        else
                        {
                            CKey.Close();
                            status = RegWrState.ST_CLR;
                        }      
                        break;

                    case RegWrState.ST_CLR:

                        ///////////////////     Clear old SO values       ///////////////////
                        ////////// It MUST clear only OPOSInstallCheck target SO 
                        RwKey = RegKey.OpenSubKey(sRegSoftware, true);
                        if (RwKey == null)
                        {
                            RwKey.Close();
                            status = RegWrState.ST_WR;
                        }
                        else
                        {
                            // The array is a snapshot, so deleting subkeys during the loop is safe
                            // for the enumeration.
                            string[] LogicalNames = RwKey.GetSubKeyNames();

                            foreach (string deleteLN in LogicalNames)
                            {
                                RegistryKey DelSubKey = RegKey.OpenSubKey(sRegSoftware + "\\" + deleteLN, true);

                                sTargetSO = m_IsTargetDrawerSO((string)DelSubKey.GetValue("Model"));

                                DelSubKey.Close();

                                _Debug.Print("== " + sRegSoftware + "\\" + deleteLN);

                                // Only drawer entries whose Model is a drawer catalog model are
                                // deleted; all other subkeys stay.
                                if (sTargetSO != null)
                                {
                                    _Debug.Print("== DeleteReg == " + sRegSoftware + "\\" + deleteLN);

                                    RwKey.DeleteSubKeyTree(deleteLN);
                                }
                            }
                            RwKey.Close();

                            if (DrawerSOList.Count == 0)
                            {
                                status = RegWrState.ST_FIN;
                            }
                            else
                            {
                                status = RegWrState.ST_WR;
                            }
                        }
                        break;

                    case RegWrState.ST_WR:   ///////////////////     Write new SO values       ///////////////////
                        if (DrawerSOList.Count == 0)
                        {
                            status = RegWrState.ST_FIN;
                        }
                        else
                        {
                            // For each list entry, one subkey is created or reopened under the
                            // parent and then filled below; a repeated logical name reuses one
                            // subkey.
                            foreach (DrawerSO dSoObj in DrawerSOList)
                            {
                                RwKey = RegKey.OpenSubKey(sRegSoftware, true);
                                RwKey.CreateSubKey(dSoObj.LogicalName_Current);
                                RwKey.Close();

                                RwKey = RegKey.OpenSubKey(sRegSoftware + "\\" + dSoObj.LogicalName_Current, true);

                                RwKey.SetValue("", dSoObj.Model_Current.Series.NoNameValue);
                                RwKey.SetValue("Service", dSoObj.Model_Current.Series.Service); // "Service" is for usual OPOS
                                RwKey.SetValue("Version", dSoObj.Model_Current.Series.Version);
                                RwKey.SetValue("DeviceClass", dSoObj.Model_Current.Series.DeviceClass);

                                // Channel1 comes from the model's series, so drawer models built
                                // on the same series write the same value.
                                RwKey.SetValue("Channel1", dSoObj.Model_Current.Series.ChValue);

                                RwKey.SetValue("Model", dSoObj.Model_Current.Model);
                                RwKey.SetValue("Description", dSoObj.Model_Current.Description);
                                RwKey.SetValue("Interface", dSoObj.Model_Current.Interface);
                                RwKey.SetValue("Timeout", dSoObj.TimeOut_Current);
                                // OnPulse, OffPulse, CapStatus and Active are per-device values
                                // taken from the DrawerSO. None of them is guarded against null,
                                // so each must be set before writing.
                                RwKey.SetValue("OnPulse", dSoObj.OnPulse_Current);
                                RwKey.SetValue("OffPulse", dSoObj.OffPulse_Current);

                                RwKey.SetValue("CapStatus", dSoObj.CapStatus_Current);
                                RwKey.SetValue("Active", dSoObj.Active_Current);

                                RwKey.SetValue("Port", dSoObj.PortNo_Current);

                                // As with printers, null serial settings are left out of the new
                                // subkey.
                                if (dSoObj.PortSetting.Baud.Value_Current != null) RwKey.SetValue("Baud", dSoObj.PortSetting.Baud.Value_Current);
                                if (dSoObj.PortSetting.Data.Value_Current != null) RwKey.SetValue("Data", dSoObj.PortSetting.Data.Value_Current);
                                if (dSoObj.PortSetting.Parity.Value_Current != null) RwKey.SetValue("Parity", dSoObj.PortSetting.Parity.Value_Current);
                                if (dSoObj.PortSetting.Stop.Value_Current != null) RwKey.SetValue("Stop", dSoObj.PortSetting.Stop.Value_Current);

                                RwKey.Close();
                            }
                            ////////////////////////////////////////////////////////
                            status = RegWrState.ST_FIN;
                        }
                        break;

                    default:
                        status = RegWrState.ST_FIN;
                        break;
                }
            }
        }

        /// <summary>
        /// Object Drawer SO read from registry
        /// </summary>
        public void ReadAllDrawerSOFromReg()
        {
            // Rebuilds DrawerSOList from the CashDrawer subkeys whose Model matches a drawer
            // catalog model.
            _Debug.Print("// ReadAllPrgSoFromReg() //");

            // The list is cleared first, so a missing CashDrawer key leaves it empty.
            DrawerSOList.Clear();

            string sRegSoftware = @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer";
            string LogicalName = "";

            SODrawerModel sTargetSO = null;

            RegistryKey SoKey = Registry.LocalMachine;
            SoKey = SoKey.OpenSubKey(sRegSoftware);

            if (SoKey != null)
            {
                _Debug.Print("-- SoKey : " + sRegSoftware);

                foreach (string LogicalNameReg in SoKey.GetSubKeyNames())
                {
                    LogicalName = LogicalNameReg;

                    _Debug.Print("  -- LogicalName : " + LogicalName);

                    RegistryKey LogicalNameKey = Registry.LocalMachine;
                    LogicalNameKey = LogicalNameKey.OpenSubKey(sRegSoftware + "\\" + LogicalNameReg);

                    // A missing or unrecognised Model skips the subkey, and a non-string Model
                    // throws on the cast.
                    sTargetSO = m_IsTargetDrawerSO((string)LogicalNameKey.GetValue("Model"));

                    if (sTargetSO != null)
                    {
                        DrawerSO dSoObj = new DrawerSO();

                        // The drawer catalog list is shared by reference.
                        dSoObj.SODrawerModelList = SODrawerModelList;

                        dSoObj.Model_Current = sTargetSO;

                        dSoObj.LogicalName_Current = LogicalNameReg;

                        _Debug.Print("  -- dSO.LogicalNameCurrent : " + dSoObj.LogicalName_Current);

                        // Unlike the printer and MICR readers, this reader fills only _Current
                        // fields; no _New values are read here.
                        dSoObj.IFType_Current = (string)LogicalNameKey.GetValue("Interface");

                        dSoObj.Active_Current = (string)LogicalNameKey.GetValue("Active");
                        dSoObj.CapStatus_Current = (string)LogicalNameKey.GetValue("CapStatus");

                        dSoObj.TimeOut_Current = (string)LogicalNameKey.GetValue("Timeout");
                        dSoObj.OnPulse_Current = (string)LogicalNameKey.GetValue("OnPulse");
                        dSoObj.OffPulse_Current = (string)LogicalNameKey.GetValue("OffPulse");

                        dSoObj.PortNo_Current = (string)LogicalNameKey.GetValue("Port");

                        // Absent serial settings stay null and are skipped when the entry is
                        // written back.
                        dSoObj.PortSetting.Baud.Value_Current = (string)LogicalNameKey.GetValue("Baud");
                        dSoObj.PortSetting.Data.Value_Current = (string)LogicalNameKey.GetValue("Data");
                        dSoObj.PortSetting.Parity.Value_Current = (string)LogicalNameKey.GetValue("Parity");
                        dSoObj.PortSetting.Stop.Value_Current = (string)LogicalNameKey.GetValue("Stop");

                        DrawerSOList.Add(dSoObj);

                        foreach (string saValueName in LogicalNameKey.GetValueNames())
                        {
                            _Debug.Print("  --> " + saValueName + ": " + (string)LogicalNameKey.GetValue(saValueName));
                        }
                        _Debug.Print("");
                    }
                    LogicalNameKey.Close();
                }
                SoKey.Close();
            }
            _Debug.Print("");
        }

        /// <summary>
        /// Object MICR SO write to registry
        /// </summary>
        public void WriteAllMICRSOtoReg()
        {
            // Uses the same delete-then-write sequence for the MICR tree, MICRSOList and
            // m_IsTargetMICRSO, writing Format in place of the printer capability values.
            _Debug.Print("// WriteAllMICRSOtoReg() //");

            RegistryKey RegKey = Registry.LocalMachine;
            RegistryKey RwKey;

            // Parent key for MICR logical names, shared with ReadAllMICRSOFromReg.
            string sRegSoftware = @"SOFTWARE\OLEforRetail\ServiceOPOS\MICR";
            SOMICRModel sTargetSO = null;

            RegWrState status = RegWrState.ST_INI;

            while (status != RegWrState.ST_FIN)
            {
                switch (status)
                {
                    case RegWrState.ST_INI:
                         status = RegWrState.ST_GEN_KEY;
                        break;
                    case RegWrState.ST_GEN_KEY:
                        RegistryKey CKey = RegKey.CreateSubKey(sRegSoftware);
                        if (CKey == null)
                        {
                            status = RegWrState.ST_FIN;
                        }
                        else
                        {
                            CKey.Close();
                            status = RegWrState.ST_CLR;
                        }      
                        break;

                    case RegWrState.ST_CLR:

                        ///////////////////     Clear old SO values       ///////////////////
                        ////////// It MUST clear only OPOSInstallCheck target SO 
                        RwKey = RegKey.OpenSubKey(sRegSoftware, true);
                        if (RwKey == null)
                        {
                            RwKey.Close();
                        }
                        else
                        {
                            string[] LogicalNames = RwKey.GetSubKeyNames();

                            foreach (string deleteLN in LogicalNames)
                            {
                                RegistryKey DelSubKey = RegKey.OpenSubKey(sRegSoftware + "\\" + deleteLN, true);

                                // Only MICR catalog models mark a subkey for deletion.
                                sTargetSO = m_IsTargetMICRSO((string)DelSubKey.GetValue("Model"));

                                DelSubKey.Close();

                                _Debug.Print("== " + sRegSoftware + "\\" + deleteLN);

                                if (sTargetSO != null)
                                {
                                    _Debug.Print("== DeleteReg == " + sRegSoftware + "\\" + deleteLN);

                                    RwKey.DeleteSubKeyTree(deleteLN);
                                }
                            }
                            RwKey.Close();

                            if (MICRSOList.Count == 0)
                            {
                                status = RegWrState.ST_FIN;
                            }
                            else
                            {
                                status = RegWrState.ST_WR;
                            }
                        }
                        break;

                    case RegWrState.ST_WR:   ///////////////////     Write new SO values       ///////////////////
                        if (MICRSOList.Count == 0)
                        {
                            status = RegWrState.ST_FIN;
                        }
                        else
                        {
                            // Entries are written in list order. A repeated logical name reuses
                            // one subkey, and the last entry's values win.
                            foreach (MICRSO mSoObj in MICRSOList)
                            {
                                RwKey = RegKey.OpenSubKey(sRegSoftware, true);
                                RwKey.CreateSubKey(mSoObj.LogicalName_Current);
                                RwKey.Close();

                                RwKey = RegKey.OpenSubKey(sRegSoftware + "\\" + mSoObj.LogicalName_Current, true);

                                RwKey.SetValue("",              mSoObj.Model_Current.Series.NoNameValue);
	                            RwKey.SetValue("Service",       mSoObj.Model_Current.Series.Service); // "Service" is for usual OPOS
	                            RwKey.SetValue("Version",       mSoObj.Model_Current.Series.Version);
	                            RwKey.SetValue("DeviceClass",   mSoObj.Model_Current.Series.DeviceClass);

                                // Format comes from the MICRSO entry; ReadAllMICRSOFromReg reads
                                // it back into Format_Current.
                                RwKey.SetValue("Format", mSoObj.Format_Current);

                                RwKey.SetValue("Description",   mSoObj.Model_Current.Description);
	                            RwKey.SetValue("Model",         mSoObj.Model_Current.Model);
                                RwKey.SetValue("Interface",     mSoObj.Model_Current.Interface);
                                RwKey.SetValue("Timeout",       mSoObj.TimeOut_Current);
                                RwKey.SetValue("Port",          mSoObj.PortNo_Current);

                                // Null serial settings are left out of the subkey.
                                if (mSoObj.PortSetting.Baud.Value_Current != null) RwKey.SetValue("Baud",   mSoObj.PortSetting.Baud.Value_Current);
                                if (mSoObj.PortSetting.Data.Value_Current != null) RwKey.SetValue("Data",   mSoObj.PortSetting.Data.Value_Current);
                                if (mSoObj.PortSetting.Parity.Value_Current != null) RwKey.SetValue("Parity", mSoObj.PortSetting.Parity.Value_Current);
                                if (mSoObj.PortSetting.Stop.Value_Current != null) RwKey.SetValue("Stop",   mSoObj.PortSetting.Stop.Value_Current);

                                RwKey.Close();
                            }
                            ////////////////////////////////////////////////////////
                            status = RegWrState.ST_FIN;
                        }
                        break;

                    default:
                        status = RegWrState.ST_FIN;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Object MICR SO read from registry
        /// </summary>
        public void ReadAllMICRSOFromReg()
        {
	        // Rebuilds MICRSOList from the MICR subkeys whose Model matches a MICR catalog model.
	        // Paired fields are filled in both _Current and _New.
	        _Debug.Print( "// ReadAllMICRSoFromReg() //" );
	 
	        // The list is cleared first, so a missing MICR key leaves it empty.
	        MICRSOList.Clear();

	        string sRegSoftware = @"SOFTWARE\OLEforRetail\ServiceOPOS\MICR";
	        string LogicalName="";

            SOMICRModel sTargetSO = null;

            RegistryKey SoKey = Registry.LocalMachine;
	        // OpenSubKey returns null when the key is absent, and the loop is then skipped.
	        SoKey = SoKey.OpenSubKey(sRegSoftware);
	 
	        if (SoKey != null)
	        {
		        _Debug.Print( "-- SoKey : " + sRegSoftware );
		       
		        foreach( string LogicalNameReg in SoKey.GetSubKeyNames() )
		        {     
			        LogicalName = LogicalNameReg;
		        
			        _Debug.Print( "  -- LogicalName : " + LogicalName );
		        
			        RegistryKey LogicalNameKey = Registry.LocalMachine;
			        LogicalNameKey = LogicalNameKey.OpenSubKey(sRegSoftware + "\\" + LogicalNameReg);
			        
                    // A missing or unknown Model skips the subkey, and a non-string Model throws
                    // on the cast.
                    sTargetSO = m_IsTargetMICRSO((string)LogicalNameKey.GetValue("Model"));

                    if (sTargetSO != null)
                    {
                        MICRSO mSoObj = new MICRSO();

                        // The MICR catalog list is shared by reference with each entry.
                        mSoObj.SOMICRModelList = SOMICRModelList;
            
                        mSoObj.Model_Current = sTargetSO; 

				        mSoObj.LogicalName_Current = LogicalNameReg;

				        _Debug.Print("  -- mSO.LogicalNameCurrent : " + mSoObj.LogicalName_Current);

				        mSoObj.IFType_Current = (string)LogicalNameKey.GetValue("Interface");
				        mSoObj.IFType_New     = (string)LogicalNameKey.GetValue("Interface");

                        // Format, like Interface, Timeout and Port, starts with equal _Current and
                        // _New values, or with both null when the value is absent.
                        mSoObj.Format_Current = (string)LogicalNameKey.GetValue("Format");
                        mSoObj.Format_New     = (string)LogicalNameKey.GetValue("Format");

				        mSoObj.TimeOut_Current = (string)LogicalNameKey.GetValue("Timeout");
				        mSoObj.TimeOut_New     = (string)LogicalNameKey.GetValue("Timeout");
                        
                        mSoObj.PortNo_Current  = (string)LogicalNameKey.GetValue("Port");
			            mSoObj.PortNo_New      = (string)LogicalNameKey.GetValue("Port");

                        // Serial settings go into _Current only and stay null when absent.
                        mSoObj.PortSetting.Baud.Value_Current     = (string)LogicalNameKey.GetValue("Baud");
                        mSoObj.PortSetting.Data.Value_Current     = (string)LogicalNameKey.GetValue("Data");
                        mSoObj.PortSetting.Parity.Value_Current   = (string)LogicalNameKey.GetValue("Parity");
                        mSoObj.PortSetting.Stop.Value_Current     = (string)LogicalNameKey.GetValue("Stop");

                        // Entries are added in registry enumeration order.
                        MICRSOList.Add(mSoObj);
				        
				        foreach (string saValueName in LogicalNameKey.GetValueNames())
                        {
					        _Debug.Print("  --> " + saValueName + ": " + (string)LogicalNameKey.GetValue(saValueName));
				        }
				        _Debug.Print("");
                    }
			        LogicalNameKey.Close();
		        }
                    SoKey.Close();
	        }
	        _Debug.Print("");
        }


        /// <summary> 
        /// Register Printer SO dll
        /// </summary>
        public bool RegPrinterSODll()
        {
            // Runs the regsvr32 copy in the application's OPOS POSPrinter Register folder and
            // returns true only when it exits with code 0. The local debug writer hides the class
            // field here.
            MyDebug.MyDebugUtl _Debug = new MyDebug.MyDebugUtl();

            GetEnvUtl.GetAppPath wkGetAppPath = new GetEnvUtl.GetAppPath();
            
            bool bRet = false;
            string regsvr32_filename;
            string regsvr32_args;

            regsvr32_filename = wkGetAppPath.BasePath + @"\OPOS POSPrinter Register\REGSVR32.EXE";
            // The /s switch runs regsvr32 silently, so success or failure shows only through the
            // exit code checked below.
            regsvr32_args     = @"/s POSPrinterSO.dll";

            _Debug.Print(regsvr32_filename);
            _Debug.Print(regsvr32_args);

            // Any exception from starting or waiting, such as a missing executable, is caught and
            // leaves bRet false.
            try
            {
                System.Diagnostics.Process regsvr = System.Diagnostics.Process.Start(regsvr32_filename, regsvr32_args);
                // WaitForExit blocks the calling thread until registration ends; a non-zero exit
                // code returns false.
                regsvr.WaitForExit();
                bRet = (regsvr.ExitCode == 0);
            }
            catch
            {
                _Debug.Print("[FAIL] Register Printer SO");
            }
            return bRet;
        }

        /// <summary> 
        /// Register Drawer SO dll
        /// </summary>
        public bool RegDrawerSODll()
        {
            // Follows the same steps as RegPrinterSODll, using the CashDrawer Register folder and
            // CashDrawerSO.dll.
            MyDebug.MyDebugUtl _Debug = new MyDebug.MyDebugUtl();

            GetEnvUtl.GetAppPath wkGetAppPath = new GetEnvUtl.GetAppPath();
            
            bool bRet = false;
            string regsvr32_filename;
            string regsvr32_args;

            regsvr32_filename = wkGetAppPath.BasePath + @"\OPOS CashDrawer Register\REGSVR32.EXE";
            regsvr32_args     = @"/s CashDrawerSO.dll";

            _Debug.Print(regsvr32_filename);
            _Debug.Print(regsvr32_args);

            try
            {
                // Blocks until regsvr32 ends.
                System.Diagnostics.Process regsvr = System.Diagnostics.Process.Start(regsvr32_filename, regsvr32_args);
                regsvr.WaitForExit();
                // Only exit code 0 counts as success.
                bRet = (regsvr.ExitCode == 0);
            }
            catch
            {
                // A failed start is logged and reported as false.
                _Debug.Print("[FAIL] Register Drawer SO");
            }
            return bRet;
        }

        /// <summary> 
        /// Register MICR SO dll
        /// </summary>
        public bool RegMICRSODll()
        {
            // Follows the same steps as RegPrinterSODll, using MICRSO.dll as the argument.
            MyDebug.MyDebugUtl _Debug = new MyDebug.MyDebugUtl();

            GetEnvUtl.GetAppPath wkGetAppPath = new GetEnvUtl.GetAppPath();
            
            bool bRet = false;
            string regsvr32_filename;
            string regsvr32_args;

            regsvr32_filename = wkGetAppPath.BasePath + @"\OPOS POSPrinter Register\REGSVR32.EXE";
            regsvr32_args     = @"/s MICRSO.dll";

            _Debug.Print(regsvr32_filename);
            _Debug.Print(regsvr32_args);

            try
            {
                System.Diagnostics.Process regsvr = System.Diagnostics.Process.Start(regsvr32_filename, regsvr32_args);
                regsvr.WaitForExit();
                // Only exit code 0 counts as success; an exception leaves the result false.
                bRet = (regsvr.ExitCode == 0);
            }
            catch
            {
                _Debug.Print("[FAIL] Register MICR SO");
            }
            return bRet;
        }

        /// <summary>
        /// Create all target SO values
        /// - Printers
        /// </summary>
        private void CreateHSP7000PrtSO()
        {
            // Builds the printer catalog: two series, then four models for each, eight models in
            // all. They are added to SOPrtModelList in the order shown, which is the order
            // m_IsTargetSO searches.
            SOPrtSeries soPrinterHsp7000 = new SOPrtSeries("HSP7000",     "HSP7000",    "POSPrinterSO.dll",  "1.8",             "1",              "1",                     "ENG",              "OPOS POSPrinter");
            SOPrtSeries soPrinterHsp7000J = new SOPrtSeries("HSP7000",     "HSP7000-J",  "POSPrinterSO.dll",  "1.8",             "1",              "1",                     "JP",               "OPOS POSPrinter");

            SOPrtSeriesList.Add(soPrinterHsp7000);
            SOPrtSeriesList.Add(soPrinterHsp7000J);

            // Each model is built from a series plus a code from "0" to "3". The same codes repeat
            // across both series, so the two series give parallel sets of four models.
            SOPrtModel soPrinterHsp7000Gm20e   = new SOPrtModel(soPrinterHsp7000, "0");
            SOPrtModel soPrinterHsp7000Gn20e   = new SOPrtModel(soPrinterHsp7000, "1");
            SOPrtModel soPrinterHsp7000Gm40e   = new SOPrtModel(soPrinterHsp7000, "2");
            SOPrtModel soPrinterHsp7000Gn40e   = new SOPrtModel(soPrinterHsp7000, "3");
            
            SOPrtModel soPrinterHsp7000Gm20e_J = new SOPrtModel(soPrinterHsp7000J, "0");
            SOPrtModel soPrinterHsp7000Gn20e_J = new SOPrtModel(soPrinterHsp7000J, "1");
            SOPrtModel soPrinterHsp7000Gm40e_J = new SOPrtModel(soPrinterHsp7000J, "2");
            SOPrtModel soPrinterHsp7000Gn40e_J = new SOPrtModel(soPrinterHsp7000J, "3");

            SOPrtModelList.Add(soPrinterHsp7000Gm20e);
            SOPrtModelList.Add(soPrinterHsp7000Gn20e);
            SOPrtModelList.Add(soPrinterHsp7000Gm40e);
            SOPrtModelList.Add(soPrinterHsp7000Gn40e);

            SOPrtModelList.Add(soPrinterHsp7000Gm20e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gn20e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gm40e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gn40e_J);
        }

        /// <summary>
        /// - Drawers
        /// </summary>
        private void CreateHSP7000DrawerSO()
        {
            // Builds the drawer catalog: two series, then four models for each, eight in all.
            SODrawerSeries soDrawerHsp7000_1 = new SODrawerSeries("HSP7000", "CashDrawer 1", "1");
            SODrawerSeries soDrawerHsp7000_2 = new SODrawerSeries("HSP7000", "CashDrawer 2", "0");

            SODrawerSerieslList.Add(soDrawerHsp7000_1);
            SODrawerSerieslList.Add(soDrawerHsp7000_2);
            
            // Each SODrawerModel takes a series and two string codes. The same four code pairs are
            // used for both series.
            SODrawerModel soDrawerHsp7000_JapanPack_1 = new SODrawerModel(soDrawerHsp7000_1, "0", "1");
            SODrawerModel soDrawerHsp7000_StarPack_1  = new SODrawerModel(soDrawerHsp7000_1, "1", "0");
            SODrawerModel soDrawerHsp7000_UsbAdp_1    = new SODrawerModel(soDrawerHsp7000_1, "2", "0");
            SODrawerModel soDrawerHsp7000_Evlera_1    = new SODrawerModel(soDrawerHsp7000_1, "3", "1");

            SODrawerModel soDrawerHsp7000_JapanPack_2 = new SODrawerModel(soDrawerHsp7000_2, "0", "1");
            SODrawerModel soDrawerHsp7000_StarPack_2  = new SODrawerModel(soDrawerHsp7000_2, "1", "0");
            SODrawerModel soDrawerHsp7000_UsbAdp_2    = new SODrawerModel(soDrawerHsp7000_2, "2", "0");
            SODrawerModel soDrawerHsp7000_Evlera_2    = new SODrawerModel(soDrawerHsp7000_2, "3", "1");

            SODrawerModelList.Add(soDrawerHsp7000_JapanPack_1);
            SODrawerModelList.Add(soDrawerHsp7000_StarPack_1);
            SODrawerModelList.Add(soDrawerHsp7000_UsbAdp_1);
            SODrawerModelList.Add(soDrawerHsp7000_Evlera_1);

            SODrawerModelList.Add(soDrawerHsp7000_JapanPack_2);
            SODrawerModelList.Add(soDrawerHsp7000_StarPack_2);
            SODrawerModelList.Add(soDrawerHsp7000_UsbAdp_2);
            SODrawerModelList.Add(soDrawerHsp7000_Evlera_2);
        }

        private void CreateHSP7000MICRSO()
        {
            // The MICR catalog has a single series with four models, coded "0" to "3".
            SOMICRSeries soMICRHsp7000 = new SOMICRSeries("HSP7000", "HSP7000", "MICRSO.dll", "1.8", "OPOS MICR", "0");

            SOMICRSeriesList.Add(soMICRHsp7000);

            SOMICRModel soMICRHsp7000Gm20e = new SOMICRModel(soMICRHsp7000, "0");
            SOMICRModel soMICRHsp7000Gn20e = new SOMICRModel(soMICRHsp7000, "1");
            SOMICRModel soMICRHsp7000Gm40e = new SOMICRModel(soMICRHsp7000, "2");
            SOMICRModel soMICRHsp7000Gn40e = new SOMICRModel(soMICRHsp7000, "3");

            SOMICRModelList.Add(soMICRHsp7000Gm20e);
            SOMICRModelList.Add(soMICRHsp7000Gn20e);
            SOMICRModelList.Add(soMICRHsp7000Gm40e);
            SOMICRModelList.Add(soMICRHsp7000Gn40e);
        }

        /// <summary>
        /// Create all target SO values
        /// - Printers
        /// </summary>
        private void CreateTSP654PrtSO()
        {
            SOPrtSeries soPrinterHsp7000 = new SOPrtSeries("TSP654",     "TSP654",    "POSPrinterSO.dll",  "1.8",             "1",              "1",                     "ENG",              "POSPrinter");
            SOPrtSeries soPrinterHsp7000J = new SOPrtSeries("TSP654",     "TSP654-J",  "POSPrinterSO.dll",  "1.8",             "1",              "1",                     "JP",               "POSPrinter");

            SOPrtSeriesList.Add(soPrinterHsp7000);
            SOPrtSeriesList.Add(soPrinterHsp7000J);

            SOPrtModel soPrinterHsp7000Gm20e   = new SOPrtModel(soPrinterHsp7000, "0");
            SOPrtModel soPrinterHsp7000Gn20e   = new SOPrtModel(soPrinterHsp7000, "1");
            SOPrtModel soPrinterHsp7000Gm40e   = new SOPrtModel(soPrinterHsp7000, "2");
            SOPrtModel soPrinterHsp7000Gn40e   = new SOPrtModel(soPrinterHsp7000, "3");
            
            SOPrtModel soPrinterHsp7000Gm20e_J = new SOPrtModel(soPrinterHsp7000J, "0");
            SOPrtModel soPrinterHsp7000Gn20e_J = new SOPrtModel(soPrinterHsp7000J, "1");
            SOPrtModel soPrinterHsp7000Gm40e_J = new SOPrtModel(soPrinterHsp7000J, "2");
            SOPrtModel soPrinterHsp7000Gn40e_J = new SOPrtModel(soPrinterHsp7000J, "3");

            SOPrtModelList.Add(soPrinterHsp7000Gm20e);
            SOPrtModelList.Add(soPrinterHsp7000Gn20e);
            SOPrtModelList.Add(soPrinterHsp7000Gm40e);
            SOPrtModelList.Add(soPrinterHsp7000Gn40e);

            SOPrtModelList.Add(soPrinterHsp7000Gm20e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gn20e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gm40e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gn40e_J);
        }

        /// <summary>
        /// - Drawers
        /// </summary>
        private void CreateTSP654DrawerSO()
        {
            SODrawerSeries soDrawerHsp7000_1 = new SODrawerSeries("TSP654", "CashDrawer 1", "1");
            SODrawerSeries soDrawerHsp7000_2 = new SODrawerSeries("TSP654", "CashDrawer 2", "0");

            SODrawerSerieslList.Add(soDrawerHsp7000_1);
            SODrawerSerieslList.Add(soDrawerHsp7000_2);
            
            SODrawerModel soDrawerHsp7000_JapanPack_1 = new SODrawerModel(soDrawerHsp7000_1, "0", "1");
            SODrawerModel soDrawerHsp7000_StarPack_1  = new SODrawerModel(soDrawerHsp7000_1, "1", "0");
            SODrawerModel soDrawerHsp7000_UsbAdp_1    = new SODrawerModel(soDrawerHsp7000_1, "2", "0");
            SODrawerModel soDrawerHsp7000_Evlera_1    = new SODrawerModel(soDrawerHsp7000_1, "3", "1");

            SODrawerModel soDrawerHsp7000_JapanPack_2 = new SODrawerModel(soDrawerHsp7000_2, "0", "1");
            SODrawerModel soDrawerHsp7000_StarPack_2  = new SODrawerModel(soDrawerHsp7000_2, "1", "0");
            SODrawerModel soDrawerHsp7000_UsbAdp_2    = new SODrawerModel(soDrawerHsp7000_2, "2", "0");
            SODrawerModel soDrawerHsp7000_Evlera_2    = new SODrawerModel(soDrawerHsp7000_2, "3", "1");

            SODrawerModelList.Add(soDrawerHsp7000_JapanPack_1);
            SODrawerModelList.Add(soDrawerHsp7000_StarPack_1);
            SODrawerModelList.Add(soDrawerHsp7000_UsbAdp_1);
            SODrawerModelList.Add(soDrawerHsp7000_Evlera_1);

            SODrawerModelList.Add(soDrawerHsp7000_JapanPack_2);
            SODrawerModelList.Add(soDrawerHsp7000_StarPack_2);
            SODrawerModelList.Add(soDrawerHsp7000_UsbAdp_2);
            SODrawerModelList.Add(soDrawerHsp7000_Evlera_2);
        }


        /// <summary>
        /// Create all target SO values
        /// - Printers
        /// </summary>
        private void CreateTSP743IIPrtSO()
        {
            SOPrtSeries soPrinterHsp7000 = new SOPrtSeries("TSP743II",     "TSP743II",    "POSPrinterSO.dll",  "1.8",             "1",              "1",                     "ENG",              "POSPrinter");
            SOPrtSeries soPrinterHsp7000J = new SOPrtSeries("TSP743II",     "TSP743II-J",  "POSPrinterSO.dll",  "1.8",             "1",              "1",                     "JP",               "POSPrinter");

            SOPrtSeriesList.Add(soPrinterHsp7000);
            SOPrtSeriesList.Add(soPrinterHsp7000J);

            SOPrtModel soPrinterHsp7000Gm20e   = new SOPrtModel(soPrinterHsp7000, "0");
            SOPrtModel soPrinterHsp7000Gn20e   = new SOPrtModel(soPrinterHsp7000, "1");
            SOPrtModel soPrinterHsp7000Gm40e   = new SOPrtModel(soPrinterHsp7000, "2");
            SOPrtModel soPrinterHsp7000Gn40e   = new SOPrtModel(soPrinterHsp7000, "3");
            
            SOPrtModel soPrinterHsp7000Gm20e_J = new SOPrtModel(soPrinterHsp7000J, "0");
            SOPrtModel soPrinterHsp7000Gn20e_J = new SOPrtModel(soPrinterHsp7000J, "1");
            SOPrtModel soPrinterHsp7000Gm40e_J = new SOPrtModel(soPrinterHsp7000J, "2");
            SOPrtModel soPrinterHsp7000Gn40e_J = new SOPrtModel(soPrinterHsp7000J, "3");

            SOPrtModelList.Add(soPrinterHsp7000Gm20e);
            SOPrtModelList.Add(soPrinterHsp7000Gn20e);
            SOPrtModelList.Add(soPrinterHsp7000Gm40e);
            SOPrtModelList.Add(soPrinterHsp7000Gn40e);

            SOPrtModelList.Add(soPrinterHsp7000Gm20e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gn20e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gm40e_J);
            SOPrtModelList.Add(soPrinterHsp7000Gn40e_J);
        }

        /// <summary>
        /// - Drawers
        /// </summary>
        private void CreateTSP743IIDrawerSO()
        {
            SODrawerSeries soDrawerHsp7000_1 = new SODrawerSeries("TSP743II", "CashDrawer 1", "1");
            SODrawerSeries soDrawerHsp7000_2 = new SODrawerSeries("TSP743II", "CashDrawer 2", "0");

            SODrawerSerieslList.Add(soDrawerHsp7000_1);
            SODrawerSerieslList.Add(soDrawerHsp7000_2);
            
            SODrawerModel soDrawerHsp7000_JapanPack_1 = new SODrawerModel(soDrawerHsp7000_1, "0", "1");
            SODrawerModel soDrawerHsp7000_StarPack_1  = new SODrawerModel(soDrawerHsp7000_1, "1", "0");
            SODrawerModel soDrawerHsp7000_UsbAdp_1    = new SODrawerModel(soDrawerHsp7000_1, "2", "0");
            SODrawerModel soDrawerHsp7000_Evlera_1    = new SODrawerModel(soDrawerHsp7000_1, "3", "1");

            SODrawerModel soDrawerHsp7000_JapanPack_2 = new SODrawerModel(soDrawerHsp7000_2, "0", "1");
            SODrawerModel soDrawerHsp7000_StarPack_2  = new SODrawerModel(soDrawerHsp7000_2, "1", "0");
            SODrawerModel soDrawerHsp7000_UsbAdp_2    = new SODrawerModel(soDrawerHsp7000_2, "2", "0");
            SODrawerModel soDrawerHsp7000_Evlera_2    = new SODrawerModel(soDrawerHsp7000_2, "3", "1");

            SODrawerModelList.Add(soDrawerHsp7000_JapanPack_1);
            SODrawerModelList.Add(soDrawerHsp7000_StarPack_1);
            SODrawerModelList.Add(soDrawerHsp7000_UsbAdp_1);
            SODrawerModelList.Add(soDrawerHsp7000_Evlera_1);

            SODrawerModelList.Add(soDrawerHsp7000_JapanPack_2);
            SODrawerModelList.Add(soDrawerHsp7000_StarPack_2);
            SODrawerModelList.Add(soDrawerHsp7000_UsbAdp_2);
            SODrawerModelList.Add(soDrawerHsp7000_Evlera_2);
        }

        /// <summary>
        /// - Check Is-Target-SO
        /// </summary>
        private SOPrtModel m_IsTargetSO(string Model)
        {
            // Runs a linear search of SOPrtModelList by Model value and returns the first matching
            // catalog model, or null when none matches. Readers use a non-null result to load an
            // entry, and writers use it to delete one.
            SOPrtModel wkTargetSOObj = null;
            
            foreach (SOPrtModel tmpSO in SOPrtModelList)
            {
                // A null Model from a subkey that lacks the value does not equal a non-null
                // catalog Model, so that subkey gets no match.
                if (Model == tmpSO.Model)
                {
                    wkTargetSOObj = tmpSO;  
                    // The first match wins, so if two catalog models shared a Model value, the one
                    // added earlier would be returned.
                    break;
                }
            }
            return wkTargetSOObj;
        }

        /// <summary>
        /// - Check Is-Target-SO
        /// </summary>
        private SODrawerModel m_IsTargetDrawerSO(string Model)
        {
            // Runs the same search over SODrawerModelList and returns null when no drawer model
            // matches.
            SODrawerModel wkTargetSOObj = null;

            foreach (SODrawerModel tmpSO in SODrawerModelList)
            {
                if (Model == tmpSO.Model)
                {
                    wkTargetSOObj = tmpSO;
                    break;
                }
            }
            return wkTargetSOObj;
        }

        /// <summary>
        /// - Check Is-Target-SO
        /// </summary>
        private SOMICRModel m_IsTargetMICRSO(string Model)
        {
            // Runs the same search over SOMICRModelList and returns null when no MICR model
            // matches.
            SOMICRModel wkTargetSOObj = null;

            foreach (SOMICRModel tmpSO in SOMICRModelList)
            {
                if (Model == tmpSO.Model)
                {
                    wkTargetSOObj = tmpSO;
                    break;
                }
            }
            return wkTargetSOObj;
        }

        //////////////////////////////////////////////////////////////////
        // For Show Debug
        //////////////////////////////////////////////////////////////////
        public void ShowAllSOSeriesList()
        {
            // Debug dump of every catalog series, printer first, then drawer, then MICR. It reads
            // the lists without changing them.
            _Debug.Print("// ALL OPOS_SO_Manage.SoSeriesList(Printer) //");
            foreach (SOPrtSeries oSoSeries in SOPrtSeriesList)
            {
                _Debug.Print("--> DeviceType    : " + oSoSeries.DeviceType);
                _Debug.Print("--> Name          : " + oSoSeries.Name);
                _Debug.Print("--> NameUI        : " + oSoSeries.NameUI);
                _Debug.Print("--> Service       : " + oSoSeries.Service);
                _Debug.Print("--> Version       : " + oSoSeries.Version);
                _Debug.Print("--> DeviceClass   : " + oSoSeries.DeviceClass);
                _Debug.Print("--> CapNVBitImage : " + oSoSeries.CapRecNVBitImage);
                _Debug.Print("--> CapRecPaperCut: " + oSoSeries.CapRecPaperCut);
                _Debug.Print("--> Lang          : " + oSoSeries.Lang);
                _Debug.Print("//");
            }

            // Drawer series expose different properties from printer and MICR series, so they
            // print a separate set of fields.
            _Debug.Print("// ALL OPOS_SO_Manage.SoSeriesList(Drawer) //");
            foreach (SODrawerSeries oSoSeries in SODrawerSerieslList)
            {
                _Debug.Print("--> SeriesName   : " + oSoSeries.SeriesName);
                _Debug.Print("--> SOType       : " + oSoSeries.SOType);
                _Debug.Print("--> ChValue      : " + oSoSeries.ChValue);
                _Debug.Print("--> NameUI       : " + oSoSeries.NameUI);
                _Debug.Print("--> Service      : " + oSoSeries.Service);
                _Debug.Print("--> Version      : " + oSoSeries.Version);
                _Debug.Print("//");
            }

            _Debug.Print("// ALL OPOS_SO_Manage.SoSeriesList(MICR) //");
            foreach (SOMICRSeries oSoSeries in SOMICRSeriesList)
            {
                _Debug.Print("--> DeviceType    : " + oSoSeries.DeviceType);
                _Debug.Print("--> Name          : " + oSoSeries.Name);
                _Debug.Print("--> NameUI        : " + oSoSeries.NameUI);
                _Debug.Print("--> Service       : " + oSoSeries.Service);
                _Debug.Print("--> Version       : " + oSoSeries.Version);
                _Debug.Print("--> DeviceClass   : " + oSoSeries.DeviceClass);
                _Debug.Print("--> Format        : " + oSoSeries.Format);
                _Debug.Print("//");
            }
        }

        public void ShowAllSOModelList()
        {
            // Debug dump of every catalog model together with its series, in the same three
            // groups. Only the printer group is preceded by a heading.
            _Debug.Print("// ALL OPOS_SO_Manage.SOModelList //");
            foreach (SOPrtModel oSoModel in SOPrtModelList)
            {
                _Debug.Print("--> Model      : " + oSoModel.Model);
                _Debug.Print("--> Description: " + oSoModel.Description);
                _Debug.Print("--> Interface  : " + oSoModel.Interface);

                _Debug.Print("--> Series.Name             : " + oSoModel.Series.Name);
                _Debug.Print("-->       .NameUI           : " + oSoModel.Series.NameUI);
                _Debug.Print("-->       .Service          : " + oSoModel.Series.Service);
                _Debug.Print("-->       .Version          : " + oSoModel.Series.Version);
                _Debug.Print("-->       .DeviceClass      : " + oSoModel.Series.DeviceClass);
                _Debug.Print("-->       .CapRecNVBitImage : " + oSoModel.Series.CapRecNVBitImage);
                _Debug.Print("-->       .CapRecPaperCut   : " + oSoModel.Series.CapRecPaperCut);
                _Debug.Print("-->       .Lang             : " + oSoModel.Series.Lang);
                _Debug.Print("-->       .DeviceType       : " + oSoModel.Series.DeviceType);
                _Debug.Print("//");
            }

            foreach (SODrawerModel oSoModel in SODrawerModelList)
            {
                _Debug.Print("--> Model      : " + oSoModel.Model);
                _Debug.Print("--> Description: " + oSoModel.Description);
                _Debug.Print("--> Interface  : " + oSoModel.Interface);
                // Status is printed only for drawer models.
                _Debug.Print("--> Status     : " + oSoModel.Status);

                _Debug.Print("--> Series.SeriesName : " + oSoModel.Series.SeriesName);
                _Debug.Print("-->       .SOType     : " + oSoModel.Series.SOType);
                _Debug.Print("-->       .ChValue    : " + oSoModel.Series.ChValue);
                _Debug.Print("-->       .NameUI     : " + oSoModel.Series.NameUI);
                _Debug.Print("-->       .Service    : " + oSoModel.Series.Service);
                _Debug.Print("-->       .Version    : " + oSoModel.Series.Version);
                _Debug.Print("//");
            }

            foreach (SOMICRModel oSoModel in SOMICRModelList)
            {
                _Debug.Print("--> Model      : " + oSoModel.Model);
                _Debug.Print("--> Description: " + oSoModel.Description);
                _Debug.Print("--> Interface  : " + oSoModel.Interface);

                _Debug.Print("--> Series.Name             : " + oSoModel.Series.Name);
                _Debug.Print("-->       .NameUI           : " + oSoModel.Series.NameUI);
                _Debug.Print("-->       .Service          : " + oSoModel.Series.Service);
                _Debug.Print("-->       .Version          : " + oSoModel.Series.Version);
                _Debug.Print("-->       .DeviceClass      : " + oSoModel.Series.DeviceClass);
                _Debug.Print("-->       .Format           : " + oSoModel.Series.Format);
                _Debug.Print("-->       .DeviceType       : " + oSoModel.Series.DeviceType);
                _Debug.Print("//");
            }
        }
    }
}
