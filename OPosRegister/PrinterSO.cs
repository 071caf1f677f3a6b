using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;



namespace OPosRegister
{
	/// <summary>
	/// PrinterSO の概要の説明です。
	/// </summary>
	public class PrinterSO
	{
		#region Model No.
        public ArrayList	SOPrtModelList ;				// List of StarPrinterSO_Model

		// PRINTER MODEL
		SOPrtModel			myModel_Current ;				// Model No.
		SOPrtModel			myModel_New ;					// Model No.

		// PRINTER LOGICAL NAME
		string				myLogicalName_Current ;			// Printer Logical Name
		string				myLogicalName_New ;				// Printer Logical Name

		// PRINTER I/F
		PortNameCnv			myPort_Current = new PortNameCnv();	// Comm port Name
		PortNameCnv			myPort_New = new PortNameCnv();		// Comm port Name
		public	SerialSetting	PortSetting = new SerialSetting();

		// PRINTER TIMEOUT
		string				myTimeOut_Default ;				// Printer Timeout value in registry default
		string				myTimeOut_Current ;				// Printer Timeout value in registry current
		string				myTimeOut_New ;					// Printer Timeout value in registry that sets new value.
			
		// PRINTER NV BIT IMAGE
		string				myCapRecNVBitImage_Current ;	// Setting of NV Bit Image
		string				myCapRecNVBitImage_New ;		// Setting of NV Bit Image

		// PRINTER PAPER CUT CAPABILITY
		string				myCapRecPaperCut_Current ;		// Setting of Paper Cut Capability	
		string				myCapRecPaperCut_New ;			// Setting of Paper Cut Capability	

		#region PRINTER MODEL
		public SOPrtModel Model_Current {
			get{ return( myModel_Current ); }
			// Loading a current model also makes it the pending one, which discards any unsaved
			// edit.
			set{ myModel_Current = value ; Model_New = value; }
		}
		/// <summary>
		/// プリンタシリーズ 名称 UI
		/// </summary>
		public string Model_Current_SeriesNameUI {
			get { return ( myModel_Current.Series.NameUI ) ; }
			set { 
				// Current and New are each resolved against their own port's interface type, so
				// the two can land on different list entries for the same series.
				myModel_Current = ReAssignPrinterModel( myModel_Current, value, myPort_Current.TypeID ) ;
				myModel_New = ReAssignPrinterModel( myModel_New, value, myPort_New.TypeID ) ;
			}
		}

        public string Model_New_SeriesNameUI {
            get { return(myModel_New.Series.NameUI); }
            set {
                myModel_New = ReAssignPrinterModel(myModel_New, value, myPort_New.TypeID);
            }
        }

        public SOPrtModel Model_New {
			get{ return( myModel_New  ); }
			set{ myModel_New  = value; }
		}
		#endregion

		#region PRINTER LOGICAL NAME
		public string LogicalName_Current {
			get{ return( myLogicalName_Current  ); }
			// Like every _Current setter here, this overwrites the pending _New value. Load
			// current values first, then apply edits.
			set { myLogicalName_Current = value ; myLogicalName_New = value ; }
		}
		public string LogicalName_New {
			get{ return( myLogicalName_New  ); }
			set{ myLogicalName_New  = value; }
		}
		#endregion

		#region PRINTER I/F
		/// <summary>
		/// ポート名(UI)
		/// </summary>
		public string PortName_Current {
			get { return myPort_Current.PortFullNameUI ; }
			set {
				myPort_Current.PortFullNameUI = value ;
				// Runs after the port name is stored, so the lookup uses the interface type the
				// current port reports at that point. Needs a non-null current model, because its
				// series name is read here.
				myModel_Current = ReAssignPrinterModel( myModel_Current, myModel_Current.Series.NameUI, IFType_Current ) ;
				myPort_New.PortFullNameUI = value ;
				myModel_New = ReAssignPrinterModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		public string PortName_New {
			get{ return( myPort_New.PortFullNameUI  ); }
			set{ myPort_New.PortFullNameUI  = value;
				// Only the pending model is re-resolved. The current model keeps whatever it
				// resolved to before.
				myModel_New = ReAssignPrinterModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		/// <summary>
		/// I/F Type
		/// </summary>
		public string IFType_Current {
			get { return myPort_Current.TypeID ; }
			set { 
				myPort_Current.TypeID = value ;
				myModel_Current = ReAssignPrinterModel( myModel_Current, myModel_Current.Series.NameUI, IFType_Current ) ;
				myPort_New.TypeID = value ;
				myModel_New = ReAssignPrinterModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		public string IFType_New {
			get { return myPort_New.TypeID ; }
			set { myPort_New.TypeID = value ; }
		}

		/// <summary>
		/// Port の Port No.
		/// </summary>
		public string PortNo_Current {
			get{ return( myPort_Current.PortNo  ); }
			set{ myPort_Current.PortNo  = value; myPort_New.PortNo  = value; }
		}
		public string PortNo_New {
			get{ return( myPort_New.PortNo  ); }
			set{ myPort_New.PortNo  = value; }
		}
		#endregion

		#region PRINTER TIMEOUT
		/// <summary>
		/// TimeOut
		/// </summary>
		public string	TimeOut_Default {
			get { return ( myTimeOut_Default ) ; }
			set { myTimeOut_Default = value ; }
		}

		public string	TimeOut_Current {
			get { return ( myTimeOut_Current ) ; }
			set { myTimeOut_Current = value ; myTimeOut_New = value ; }
		}

		public string	TimeOut_New {
			get { return ( myTimeOut_New ) ; }
			set { myTimeOut_New = value ; }
		}
		#endregion

		#region PRINTER NV BIT IMAGE
		/// <summary>
		/// NV Bit Image
		/// </summary>
		public string CapRecNVBitImage_Current {
			get{ return( myCapRecNVBitImage_Current  ); }
			set { myCapRecNVBitImage_Current = value ; myCapRecNVBitImage_New = value ; }
		}
		public string CapRecNVBitImage_New {
			get{ return( myCapRecNVBitImage_New  ); }
			set{ myCapRecNVBitImage_New  = value; }
		}
		#endregion

		#region PRINTER PAPER CUT CAPABILITY
		/// <summary>
		/// ペーパカット機能
		/// </summary>
		public string	CapRecPaperCut_Current {
			get { return ( myCapRecPaperCut_Current ) ; }
		}

		public string	CapRecPaperCut_New {
			get { return ( myCapRecPaperCut_New ) ; }
		}
		#endregion
		#endregion

		#region Constroctor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrinterSO() {
			myLogicalName_Current	= "";
			myLogicalName_New		= "";

			myPort_Current.PortFullNameUI = "";
			myPort_New.PortFullNameUI = "";

			// Both capability flags start at "1" until values are loaded. The paper-cut pair has
			// no setter, so it keeps "1" for the life of the object.
			myCapRecNVBitImage_Current	= "1";
			myCapRecNVBitImage_New		= "1";

			myCapRecPaperCut_Current	= "1";
			myCapRecPaperCut_New 		= "1";

			// The pending timeout starts empty while the current one is "10000". SetToInit later
			// sets the pending value to "10000", not to the current value.
			myTimeOut_Current			= "10000";
			myTimeOut_New				= "";

			// Only the defaults are recomputed here. The current and pending serial values stay
			// unset until they are loaded.
			PortSetting.SetDefault() ;
		}
		#endregion

		/// <summary>
		/// 初期値に戻す
		/// </summary>
		public void SetToInit() {
			// Logical Name
			myLogicalName_New 			= myLogicalName_Current ;

			// Port
			myPort_New.PortFullNameUI = myPort_Current.PortFullNameUI ;

			// NV Bit Image
			myCapRecNVBitImage_New = "1" ;

			// TimeOut
			myTimeOut_New				= "10000" ;

			// Port Setting
			PortSetting.SetToInit();
		}

		#region ReAssignPrinterModel
		/// <summary>
		/// 入力値にあわせて、新しい Model を割り当てる
		/// </summary>
		/// <param name="model">source model instance</param>
		/// <param name="SeriesNameUI">prinetr series name that is displayed in user interface</param>
		/// <param name="IFType">interface type that is displayed in user interface</param>
		SOPrtModel ReAssignPrinterModel(SOPrtModel model, string SeriesNameUI, string IFType) {
			SOPrtModel reAssignedPrtModel = null;

			// SOPrtModelList must be assigned before any series, port or interface setter runs, or
			// this foreach throws. The first entry matching both series UI name and interface
			// wins. With no match the result is null, and a later read of
			// Model_Current_SeriesNameUI or Model_New_SeriesNameUI then throws.
			foreach (SOPrtModel prtModel in SOPrtModelList) {
				if (prtModel.Series.NameUI == SeriesNameUI
					&& prtModel.Interface == IFType) {
					reAssignedPrtModel = prtModel;
					break;
				}
			}

			return reAssignedPrtModel ;
		}
		#endregion
	}

	#region SOPrtSeries
	/// <summary>
	/// StarPrinterSO_Series の概要の説明です。
	/// </summary>
	public class SOPrtSeries
	{
		string	myName ;
		string	myNameUI ;
		string	myNoNameValue ;
		string	myService ;
		string	myVersion ;
		string	myCapRecNVBitImage ;
		string	myCapRecPaperCut ;
		string	myLang ;
		string	myDeviceClass ;
		string	myDeviceType ;

		public string	Name			{ get { return myName ;			} }
		public string	NameUI			{ get { return myNameUI ;		} } 
		public string	NoNameValue		{ get { return myNoNameValue ;	} }
		public string	Service			{ get { return myService ;		} } 
		public string	Version			{ get { return myVersion ;		} } 
		public string	CapRecNVBitImage{ get { return myCapRecNVBitImage;} } 
		public string	CapRecPaperCut	{ get { return myCapRecPaperCut ;} } 
		public string	Lang			{ get { return myLang ;			} }
		public string	DeviceClass		{ get { return myDeviceClass ;	} }
		public string	DeviceType		{ get { return myDeviceType ;	} }

        /// <summary>
        /// Constructor
        /// </summary>
        public SOPrtSeries(string Name, string NameUI, string Service, string Version
            , string CapRecNVBitImage, string CapRecPaperCut, string Lang, string DeviceType) {
			myName				= Name ;			// ex. TSP143
			myNameUI			= NameUI ;

			// This fixed value is the same for every printer series and ignores the constructor
			// arguments.
			myNoNameValue		= "DALTEREL.OPOSPOSPrinter.Service.2008" ;	
		
			// ex. starPOSPrinterSO.dll
			myService			= Service ;

			// ex. 1.9
			myVersion			= Version ;

			myDeviceType		= DeviceType ;

			// ex. 1
			myCapRecNVBitImage	= CapRecNVBitImage ;

			// ex. 1
			myCapRecPaperCut	= CapRecPaperCut ;

			// Any Lang other than exactly "JP", including null, gives "ENG" with device class "1".
			// "JP" gives device class "2", and SOPrtModel then adds the "-J" suffix.
			myLang = "ENG";
			myDeviceClass		= "1";
			if( Lang == "JP" )
			{
				myLang			= "JP";
				myDeviceClass	= "2";
			}
		}
	}
	#endregion

	#region SOPrtModel
	/// <summary>
	/// SOPrtModel の概要の説明です。
	/// </summary>
	public class SOPrtModel
	{
		public SOPrtSeries	Series ;			// Series

		// ex. TSP143D
		string				myModel ;

		// ex. DALTEREL TSP143D <DeviceType>
		string				myDescription ;

		string				myInterface ;

		#region Property
		public string Model {
			get { return ( myModel); }
		}

        /// <summary>
        /// 記載内容に則った形にして返す。
        /// </summary>
		public string Description {
			get { return ( myDescription ); }
		}

		public string Interface {
			get { return ( myInterface ); }
			set { myInterface = value ; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SOPrtModel( SOPrtSeries _Series, string Interface ) {
			Series		= _Series ;			// Series
			myInterface = Interface ;		// Interface

			GenSoPrtModel() ;
		}

		/// <summary>
		/// StarPrinterSO_Model を返す
		/// </summary>
		void GenSoPrtModel() {

			// A model built without a series keeps a null Model and Description.
			if( Series == null ) {
				return ;
			}

			// Get one matchede value for Interface
			string sInterface ;
				
			// Maps the interface code to a one-letter model suffix. Any unknown or null code falls
			// back to "D", the same as "0", so it cannot be told apart from Serial5V.
			switch( myInterface ){
				case "0" :	// Serial5V
					sInterface = "D" ;
					break;
				case "1" :	// Serial24V
					sInterface = "C" ;
					break;
				case "2" :	// USB
					sInterface = "U" ;
					break;
				case "3" :	// Ethernet
					sInterface = "E" ;
					break;

				default :
					sInterface = "D" ;
					break;
			}

			string	JSpace ;
			switch( Series.Lang ){
				case "JP" :	JSpace = "-J" ; break ;
				default :	JSpace = "" ; break ;
			}

			// ex : TSP143D-J
			myModel			= Series.Name + sInterface + JSpace ;

			// ex : DALTEREL TSP143D-J <DeviceType>
			myDescription	= "DALTEREL " + Series.Name + sInterface + JSpace +
								" " + Series.DeviceType ;
		}
	}
	#endregion

	#region SODrawerSeries
	/// <summary>
	/// StarCashDrawerSO_Series の概要の説明です。
	/// </summary>
	public class SODrawerSeries
	{
		string	mySeriesName ;
		string	mySOType ;
		string	myChValue ;
		string	myNameUI ;
		string	myNoNameValue ;
		string	myService ;
		string	myVersion ;
		string	myDeviceClass ;

		public string	SeriesName		{ get { return mySeriesName ;		} }
		public string	SOType			{ get { return mySOType ;			} }
		public string	ChValue			{ get { return myChValue ;			} }
		public string	NameUI			{ get { return myNameUI ;			} } 
		public string	NoNameValue		{ 
			get { return myNoNameValue ;}
            set { myNoNameValue = value; }
        }
		public string	Service			{ get { return myService ;			} } 
		public string	Version			{ get { return myVersion ;			} } 
		public string	DeviceClass		{ get { return myDeviceClass;		} }

        /// <summary>
        /// Constructor
        /// </summary>
        public SODrawerSeries( string SeriesName, string NameUI, string ChValue ) {
			mySeriesName		= SeriesName ;		// ex. TS115

			myNameUI			= NameUI ;			// ex. TS115

			// This constructor fixes the SO type, service, version and registry value for every
			// drawer series. The second constructor takes them as arguments.
			mySOType			= "OPOS CashDrawer" ;	// OPOS CashDrawer
			myNoNameValue		= "DALTEREL.OPOSCashDrawer.Service.2008" ;
			myService			= "CashDrawerSO.dll" ;
			myVersion			= "1.8" ;
			myChValue			= ChValue ;					// ex. 0 or 1

			myDeviceClass		= "1";
		}

		public SODrawerSeries(string SeriesName, string NameUI, string ChValue, string SOTYpe, string NoNameValue, string Service, string Version) {
			mySeriesName		= SeriesName ;
			myNameUI			= NameUI ;	
			myChValue			= ChValue ;
			mySOType			= SOTYpe ;	
			myNoNameValue		= NoNameValue ;
			myService			= Service ;		
			myVersion			= Version ;		
			myDeviceClass		= "1";
		}
	}
	#endregion

	#region SODrawerModel
	/// <summary>
	/// StarCashDrawerSO_Model の概要の説明です。
	/// </summary>
	public class SODrawerModel
	{
		public SODrawerSeries	Series ;			// Series

		string	myModel ;					// Model

		string	myDescription ;				// Description
		string	myInterface ;				// Interface Type
		string	myStatus ;					// Drawer Status for 24V(2) Del

		public string Model {
			get { return ( myModel ) ; }
		}

		public string Description {
			get { return ( myDescription ); }
		}

		public string Interface {
			get { return ( myInterface ); }
			set { myInterface = value ; }
		}

		public string Status {
			get { return ( myStatus ) ; }
			set { myStatus = value ; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SODrawerModel( SODrawerSeries _Series, string Interface, string Status ) {
			Series				= _Series ;			// Series
			myInterface			= Interface ;		// Interface
			myStatus			= Status ;

			GenSoDrawerModelAndDescription() ;
		}

        /// <summary>
        /// Method
        /// </summary>
		void GenSoDrawerModelAndDescription() {

			if( Series == null ) {
				return ;
			}

			// Get one matchede value for Interface
			string sInterface ;
			switch( myInterface ){
				case "0" :	// Serial5V
					sInterface = "D" ;
					break;
				case "1" :	// Serial24V
					sInterface = "C" ;
					break;
				case "2" :	// USB
					sInterface = "U" ;
					break;
				case "3" :	// Ethernet
					sInterface = "E" ;
					break;

				default :
					sInterface = "D" ;
					break;
			}

			// Get one matchede value for ChValue
			string sStatus ;
			// ChValue "0" appends "(2)", while "1" or any other value appends nothing. For
			// example, SeriesName "TS115", interface "1" and ChValue "0" give "TS115C(2)".
			switch( Series.ChValue ){
				case "0" :	// Normal Series.
					sStatus = "(2)" ;	// ex. TS-115(2) if status waveform is opposite...
					break;
				case "1" :	// ex. TS-115
					sStatus = "" ;
					break;

				default :
					sStatus = "" ;
					break;
			}

			// The Status passed to the constructor does not take part here. Only Series.ChValue
			// affects the name.
			myModel = Series.SeriesName + sInterface + sStatus ;

							// ex. DALTEREL TS-115D(2) OPOS CashDrawer
			myDescription = "DALTEREL " + Series.SeriesName + sInterface + sStatus +
								" " + Series.SOType;
		}
	}
	#endregion

	/// <summary>
	/// SODrawerSO の概要の説明です。
	/// </summary>
	public class DrawerSO
	{
		public  ArrayList		SODrawerModelList ;			// List of StarDrawerSO_Model

		SODrawerModel	myModel_Current ;	// Model No.
		SODrawerModel	myModel_New ;		// Model No.
		
		// DRAWER LOGICAL NAME
		string			myLogicalName_Current ;				// Drawer Logical Name
		string			myLogicalName_New ;					// Drawer Logical Name

		// DRAWER I/F
		PortNameCnv		myPort_Current = new PortNameCnv();	// Comm port Name
		PortNameCnv		myPort_New = new PortNameCnv();		// Comm port Name
		public	SerialSetting	PortSetting = new SerialSetting();
		
		// DRAWER TIMEOUT
		string			myTimeOut_Default ;				// Printer Timeout value in registry default
		string			myTimeOut_Current ;				// Printer Timeout value in registry current
		string			myTimeOut_New ;					// Printer Timeout value in registry that sets new value.

		// DRAWER ACTIVE
		string			myActive_Current ;				// CashDrawer Active
		string			myActive_New ;					// CashDrawer Active

		// DRAWER SUPPORT STATUS
		string			myCapStatus_Current ;			// Setting of CashDrawer CapStatus
		string			myCapStatus_New ;				// Setting of CashDrawer CapStatus

		// DRAWER SENSOR STATUS
		// No setting is not needed.

		// DRAWER ON PULSE WIDTH
		string			myOnPulse_Current ;				// Drawer On Pulse Width
		string			myOnPulse_New ;					// Drawer On Pulse Width
		
		// DRAWER OFF PULSE WIDTH
		string			myOffPulse_Current ;			// Drawer Off Pulse Width
		string			myOffPulse_New ;				// Drawer Off Pulse Width

		#region DRAWER MODEL
		public SODrawerModel Model_Current {
			get{ return( myModel_Current  ); }
			set{ myModel_Current = value ; Model_New = value; }
		}
		/// <summary>
		/// ドロワーシリーズ 名称 UI
		/// </summary>
		public string Model_Current_SeriesNameUI {
			get { return ( myModel_Current.Series.NameUI ) ; }
			set { 
				myModel_Current = ReAssignDrawerModel( myModel_Current, value, myPort_Current.TypeID ) ;
				myModel_New = ReAssignDrawerModel( myModel_New, value, myPort_New.TypeID ) ;
			}
		}

		public string Model_New_SeriesNameUI {
			get { return ( myModel_New.Series.NameUI ) ; }
			set {
				myModel_New = ReAssignDrawerModel( myModel_New, value, myPort_New.TypeID ) ;
			}
		}

		public SODrawerModel Model_New {
			get{ return( myModel_New  ); }
			set{ myModel_New  = value; }
		}
		#endregion

		#region DRAWER LOGICAL NAME
		public string LogicalName_Current {
			get{ return( myLogicalName_Current  ); }
			set{ myLogicalName_Current = value ; myLogicalName_New = value ; }
		}
		public string LogicalName_New {
			get{ return( myLogicalName_New  ); }
			set{ myLogicalName_New  = value; }
		}
		#endregion

		#region DRAWER I/F
		/// <summary>
		/// ポート名(UI)
		/// </summary>
		public string PortName_Current {
			get { return myPort_Current.PortFullNameUI; }
			set {
				myPort_Current.PortFullNameUI = value;
				myModel_Current = ReAssignDrawerModel(myModel_Current, myModel_Current.Series.NameUI, IFType_Current);
				myPort_New.PortFullNameUI = value;
				myModel_New = ReAssignDrawerModel(myModel_New, myModel_New.Series.NameUI, IFType_New);
			}
		}

		public string PortName_New {
			get{ return( myPort_New.PortFullNameUI  ); }
			set{ myPort_New.PortFullNameUI  = value;
				myModel_New = ReAssignDrawerModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		/// <summary>
		/// I/F Type
		/// </summary>
		public string IFType_Current {
			get { return myPort_Current.TypeID ; }
			set { 
				myPort_Current.TypeID = value ;
				myModel_Current = ReAssignDrawerModel( myModel_Current, myModel_Current.Series.NameUI, IFType_Current ) ;
				myPort_New.TypeID = value ;
				myModel_New = ReAssignDrawerModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		public string IFType_New {
			get { return myPort_New.TypeID ; }
			set { myPort_New.TypeID = value ; }
		}

		/// <summary>
		/// Port の Port No.
		/// </summary>
		public string PortNo_Current {
			get{ return( myPort_Current.PortNo ); }
			set{ myPort_Current.PortNo = value; myPort_New.PortNo = value; }
		}
		public string PortNo_New {
			get{ return( myPort_New.PortNo  ); }
			set{ myPort_New.PortNo  = value; }
		}
		#endregion

		#region DRAWER TIMEOUT
		/// <summary>
		/// TimeOut
		/// </summary>
		public string	TimeOut_Default {
			get { return ( myTimeOut_Default ) ; }
			set { myTimeOut_Default = value ; }
		}

		public string	TimeOut_Current {
			get { return ( myTimeOut_Current ) ; }
			set { myTimeOut_Current = value ; myTimeOut_New = value ; }
		}

		public string	TimeOut_New {
			get { return ( myTimeOut_New ) ; }
			set { myTimeOut_New = value ; }
		}
		#endregion

		#region DRAWER ACTIVE
		/// <summary>
		/// ドロワー オープン状態
		/// </summary>
		public string	Active_Current {
			get { return ( myActive_Current ) ; }
			set { myActive_Current = value ; myActive_New = value ; }
		}
		public string	Active_New {
			get { return ( myActive_New ) ; }
			set { myActive_New = value ; }
		}
		#endregion

		#region DRAWER SUPPORT STATUS
		/// <summary>
		/// 状態検出有無
		/// </summary>
		public string	CapStatus_Current {
			get { return ( myCapStatus_Current ) ; }
			set { myCapStatus_Current = value ; myCapStatus_New = value ; }
		}

		public string	CapStatus_New {
			get { return ( myCapStatus_New ) ; }
			set { myCapStatus_New = value ; }
		}
		#endregion		
		
		#region DRAWER SENSOR STATUS
		// No setting is not needed.
		#endregion

		#region DRAWER ON PULSE WIDTH
		/// <summary>
		/// ドロワー基準パルス幅
		/// </summary>
		// DrawerOnPulse : Current Value from registry
		public string	OnPulse_Current {
			get { return ( myOnPulse_Current ) ; }
			set { myOnPulse_Current = value ; myOnPulse_New = value ; }
		}

		public string	OnPulse_New {
			get { return ( myOnPulse_New ) ; }
			set { myOnPulse_New = value ; }
		}
		#endregion
		
		#region DRAWER OFF PULSE WIDTH
		/// <summary>
		/// ドロワー補正パルス幅
		/// </summary>
		public string	OffPulse_Current {
			get { return ( myOffPulse_Current ) ; }
			set { myOffPulse_Current = value ; myOffPulse_New = value ; }
		}

		public string	OffPulse_New {
			get { return ( myOffPulse_New ) ; }
			set { myOffPulse_New = value ; }
		}
		#endregion		

		#region Contractor
		public DrawerSO() {	// Contractor
			myLogicalName_Current		= "";
			myLogicalName_New 			= "";

			myPort_Current.PortFullNameUI = "";
			myPort_New.PortFullNameUI = "";

			myTimeOut_Current			= "10000";
			myTimeOut_New				= "";

			// The drawer starts as active, without status support, and with both pulse widths at
			// "200" until registry values are loaded.
			myActive_Current			= "1" ;
			myActive_New				= "1" ;
						
			myCapStatus_Current			= "0" ;
			myCapStatus_New				= "0" ;

			myOnPulse_Current			= "200" ;
			myOnPulse_New				= "200" ;

			myOffPulse_Current			= "200" ;
			myOffPulse_New				= "200" ;

			PortSetting.SetDefault() ;
		}
		#endregion

		/// <summary>
		/// 初期値に戻す
		/// </summary>
		public void SetToInit() {
			// Logical Name
			myLogicalName_New 			= myLogicalName_Current ;

			// Port
			myPort_New.PortFullNameUI = myPort_Current.PortFullNameUI ;

			// TimeOut
			myTimeOut_New				= "10000" ;

			// Port Setting
			PortSetting.SetToInit();
		}

		#region ReAssignDrawerModel
		/// <summary>
		/// 入力値にあわせて、新しい Model を割り当てる
		/// </summary>
		/// <param name="model">source model instance</param>
		/// <param name="SeriesNameUI">drawer series name that is displayed in user interface</param>
		/// <param name="IFType">interface type that is displayed in user interface</param>
		SODrawerModel ReAssignDrawerModel( SODrawerModel model, string SeriesNameUI, string IFType ) {
			SODrawerModel reAssignedDromodel = null;

			// The first drawer model matching both series UI name and interface wins. With no
			// match the result is null, and a later Series.NameUI read on that model throws.
			foreach (SODrawerModel drawerModel in SODrawerModelList) {
				if (drawerModel.Series.NameUI == SeriesNameUI
					&& drawerModel.Interface == IFType) {
					reAssignedDromodel = drawerModel;
					break;
				}
			}

			return reAssignedDromodel ;
		}
		#endregion
	}

	/// <summary>
	/// MICRSO の概要の説明です。
	/// </summary>
	public class MICRSO
	{
		public  ArrayList		SOMICRModelList ;
		
		// MICR MODEL
		SOMICRModel	myModel_Current ;	// Model No.
		SOMICRModel	myModel_New ;		// Model No.

		// MICR LOGICAL NAME
		string		myLogicalName_Current ;				// MICR Logical Name
		string		myLogicalName_New ;					// MICR Logical Name
		
		// MICR I/F
		PortNameCnv		myPort_Current = new PortNameCnv();	// Comm port Name
		PortNameCnv		myPort_New = new PortNameCnv();		// Comm port Name
		public	SerialSetting	PortSetting = new SerialSetting();
		
		// MICR TIMEOUT
		string				myTimeOut_Default ;			// MICR Timeout value in registry default
		string				myTimeOut_Current ;			// MICR Timeout value in registry current
		string				myTimeOut_New ;				// MICR Timeout value in registry that sets new value.
		
		// MICR FORMAT
		string			myFormat_Current ;
		string			myFormat_New ;

		#region MICR MODEL
		public SOMICRModel Model_Current {
			get{ return( myModel_Current  ); }
			set{ myModel_Current = value ; Model_New = value; }
		}
		/// <summary>
		/// MICRシリーズ 名称 UI
		/// </summary>
		public string Model_Current_SeriesNameUI {
			get { return ( myModel_Current.Series.NameUI ) ; }
			set { 
				myModel_Current = ReAssignMICRModel( myModel_Current, value, myPort_Current.TypeID ) ;
				myModel_New = ReAssignMICRModel( myModel_New, value, myPort_New.TypeID ) ;
			}
		}

		public string Model_New_SeriesNameUI {
			get { return ( myModel_New.Series.NameUI ) ; }
			set {
				myModel_New = ReAssignMICRModel( myModel_New, value, myPort_New.TypeID ) ;
			}
		}

		public SOMICRModel Model_New {
			get{ return( myModel_New  ); }
			set{ myModel_New  = value; }
		}
		#endregion

		#region MICR LOGICAL NAME
		public string LogicalName_Current {
			get{ return( myLogicalName_Current  ); }
			set{ myLogicalName_Current = value ; myLogicalName_New = value ; }
		}
		public string LogicalName_New {
			get{ return( myLogicalName_New  ); }
			set{ myLogicalName_New  = value; }
		}
		#endregion

		#region MICR I/F
		/// <summary>
		/// ポート名(UI)
		/// </summary>
		public string PortName_Current {
			get { return myPort_Current.PortFullNameUI; }
			set {
				myPort_Current.PortFullNameUI = value;
				myModel_Current = ReAssignMICRModel(myModel_Current, myModel_Current.Series.NameUI, IFType_Current);
				myPort_New.PortFullNameUI = value;
				myModel_New = ReAssignMICRModel(myModel_New, myModel_New.Series.NameUI, IFType_New);
			}
		}

		public string PortName_New {
			get{ return( myPort_New.PortFullNameUI  ); }
			set{ myPort_New.PortFullNameUI  = value;
				myModel_New = ReAssignMICRModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		/// <summary>
		/// I/F Type
		/// </summary>
		public string IFType_Current {
			get { return myPort_Current.TypeID ; }
			set { 
				myPort_Current.TypeID = value ;
				myModel_Current = ReAssignMICRModel( myModel_Current, myModel_Current.Series.NameUI, IFType_Current ) ;
				myPort_New.TypeID = value ;
				myModel_New = ReAssignMICRModel( myModel_New, myModel_New.Series.NameUI, IFType_New ) ;
			}
		}

		public string IFType_New {
			get { return myPort_New.TypeID ; }
			set { myPort_New.TypeID = value ; }
		}

		/// <summary>
		/// Port の Port No.
		/// </summary>
		public string PortNo_Current {
			get{ return( myPort_Current.PortNo  ); }
			set{ myPort_Current.PortNo  = value; myPort_New.PortNo  = value; }
		}
		public string PortNo_New {
			get{ return( myPort_New.PortNo  ); }
			set{ myPort_New.PortNo  = value; }
		}
		#endregion

		#region MICR TIMEOUT
		/// <summary>
		/// TimeOut
		/// </summary>
		public string	TimeOut_Default {
			get { return ( myTimeOut_Default ) ; }
			set { myTimeOut_Default = value ; }
		}

		public string	TimeOut_Current {
			get { return ( myTimeOut_Current ) ; }
			set { myTimeOut_Current = value ; myTimeOut_New = value ; }
		}

		public string	TimeOut_New {
			get { return ( myTimeOut_New ) ; }
			set { myTimeOut_New = value ; }
		}
		#endregion

		#region MICR FORMAT
		/// <summary>
		/// Format
		/// </summary>
		public string Format_Current {
			get{ return( myFormat_Current  ); }
			set{ myFormat_Current = value ; myFormat_New = value ; }
		}
		public string Format_New {
			get{ return( myFormat_New  ); }
			set{ myFormat_New  = value; }
		}
		#endregion

		#region Constroctor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MICRSO() {
			myLogicalName_Current		= "";
			myLogicalName_New 			= "";

			myPort_Current.PortFullNameUI = "";
			myPort_New.PortFullNameUI = "";

			myTimeOut_Current			= "10000" ;
			myTimeOut_New				= "" ;
			
			// Format starts at "0", and SetToInit puts the pending format back to "0" rather than
			// to the current format.
			myFormat_Current			= "0";
			myFormat_New 				= "0";

			PortSetting.SetDefault() ;
		}
		#endregion

		/// <summary>
		/// 初期値に戻す
		/// </summary>
		public void SetToInit() {
			// Logical Name
			myLogicalName_New 			= myLogicalName_Current ;

			// Port
			myPort_New.PortFullNameUI = myPort_Current.PortFullNameUI ;

			// Format
			myFormat_New				= "0" ;

			myTimeOut_New				= "10000" ;

			// Port Setting
			PortSetting.SetToInit();
		}

		#region ReAssignMICRModel
		/// <summary>
		/// 入力値にあわせて、新しい Model を割り当てる
		/// </summary>
		/// <param name="model">source model instance</param>
		/// <param name="SeriesNameUI">MICR series name that is displayed in user interface</param>
		/// <param name="IFType">interface type that is displayed in user interface</param>
		SOMICRModel ReAssignMICRModel(SOMICRModel model, string SeriesNameUI, string IFType) {
			SOMICRModel reAssignedMICRModel = null;

			// The first MICR model matching both series UI name and interface wins. With no match
			// the result is null, and a later Series.NameUI read on that model throws.
			foreach (SOMICRModel mICRModel in SOMICRModelList) {
				if (mICRModel.Series.NameUI == SeriesNameUI
					&& mICRModel.Interface == IFType) {
					reAssignedMICRModel = mICRModel;
					break;
				}
			}

			return reAssignedMICRModel ;
		}
		#endregion
	}

	#region SOMICRSeries
	/// <summary>
	/// SOMICRSeries の概要の説明です。
	/// </summary>
	public class SOMICRSeries
	{
		string	myName ;
		string	myNameUI ;
		string	myNoNameValue ;
		string	myService ;
		string	myVersion ;
		string	myDeviceClass ;
		string	myDeviceType ;
		string	myFormat ;

		public string	Name			{ get { return myName ;			} }
		public string	NameUI			{ get { return myNameUI ;		} } 
		public string	NoNameValue		{ get { return myNoNameValue ;	} }
		public string	Service			{ get { return myService ;		} } 
		public string	Version			{ get { return myVersion ;		} } 
		public string	DeviceClass		{ get { return myDeviceClass ;	} }
		public string	DeviceType		{ get { return myDeviceType ;	} }
		public string	Format			{ get { return myFormat ;		} }

        /// <summary>
        /// Constructor
        /// </summary>
        public SOMICRSeries(string Name, string NameUI, string Service, string Version , string DeviceType, string Format) {
			myName				= Name ;			// ex. TSP100ECO

			myNameUI			= NameUI ;

			myNoNameValue		= "DALTEREL.OPOSMICR.Service.2008" ;	
		
			// ex. starMICRSO.dll
			myService			= Service ;

			// ex. 1.0
			myVersion			= Version ;

			myDeviceType		= DeviceType ;

			// ex. 0 or 1
			myFormat			= Format ;

			myDeviceClass		= "1";
		}
	}
	#endregion

	#region SOMICRModel
	/// <summary>
	/// SOMICRSO の概要の説明です。
	/// </summary>
	public class SOMICRModel
	{
		public SOMICRSeries	Series ;			// Series

		// ex. TSP100ECOD
		string				myModel ;

		// ex. DALTEREL TSP100ECOD <DeviceType>
		string				myDescription ;

		string				myInterface ;

		#region Property
		public string Model {
			get { return ( myModel); }
		}

        /// <summary>
        /// 記載内容に則った形にして返す。
        /// </summary>
		public string Description {
			get { return ( myDescription ); }
		}

		public string Interface {
			get { return ( myInterface ); }
			set { myInterface = value ; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SOMICRModel( SOMICRSeries _Series, string Interface ) {
			Series		= _Series ;			// Series
			myInterface = Interface ;		// Interface

			GenSoMICRModel() ;
		}

		/// <summary>
		/// SOMICRSO_Model を返す
		/// </summary>
		void GenSoMICRModel() {
			if( Series == null ) {
				return ;
			}

			// Get one matchede value for Interface
			string sInterface ;
				
			switch( myInterface ){
				case "0" :	// Serial5V
					sInterface = "D" ;
					break;
				case "1" :	// Serial24V
					sInterface = "C" ;
					break;
				case "2" :	// USB
					sInterface = "U" ;
					break;
				case "3" :	// Ethernet
					sInterface = "E" ;
					break;

				default :
					sInterface = "D" ;
					break;
			}

			// ex : TSP100ECOD
			myModel			= Series.Name + sInterface  ;

			// ex : DALTEREL TSP100ECOD <DeviceType>
			myDescription	= "DALTEREL " + Series.Name	 + sInterface +
								" " + Series.DeviceType ;
		}
	}
	#endregion

	public class SerialSetting
	{
		public	ModeParam	Baud	= new ModeParam();
		public	ModeParam	Data	= new ModeParam();
		public	ModeParam	Parity	= new ModeParam();
		public	ModeParam	Stop	= new ModeParam();

		// Constructer
		public SerialSetting() {
			// Arguments are name, XML value, stored value, default flag and UI strings.
			// Value_Default, Value_Current and Value_New compare against the third one, so 9600
			// baud is stored as "3".
			Baud.Settings.Add( new PortSettingElement( "4800", "4800", "2", false, "4800", "4800") );
			Baud.Settings.Add( new PortSettingElement( "9600", "9600", "3", true , "9600", "9600") );
			Baud.Settings.Add( new PortSettingElement( "19200", "19200", "4", false, "19200", "19200") );
			Baud.Settings.Add( new PortSettingElement( "38400", "38400", "5", false, "38400", "38400") );
			// Exactly one element per list is flagged default: 9600 baud, even parity, 8 data bits
			// and 1 stop bit.
			Baud.SetDefault();

			Parity.Settings.Add( new PortSettingElement( "none", "n", "0", false, "None", "None" ) );
			Parity.Settings.Add( new PortSettingElement( "odd", "o", "1", false, "Odd", "Odd") );
			Parity.Settings.Add( new PortSettingElement( "even", "e", "2", true, "Even", "Even" ) );
			Parity.SetDefault();

			Data.Settings.Add( new PortSettingElement( "7bit", "7", "0", false, "7", "7" ) );
			Data.Settings.Add( new PortSettingElement( "8bit", "8", "1", true, "8", "8" ) );
			Data.SetDefault();

			Stop.Settings.Add( new PortSettingElement( "1bit", "1", "0", true, "1", "1" ) );
			Stop.Settings.Add( new PortSettingElement( "2bit", "2", "1", false, "2", "2" ) );
			Stop.SetDefault();
		}

		// Methods
		public void SetDefault() {
			Baud.SetDefault();
			Data.SetDefault();
			Parity.SetDefault();
			Stop.SetDefault();
		}

		/// <summary>
		/// The pending values return to the list defaults, not to the current values read from the
		/// device.
		/// </summary>
		public void SetToInit() {
			Baud.Value_New = Baud.Value_Default;
			Data.Value_New = Data.Value_Default;
			Parity.Value_New = Parity.Value_Default;
			Stop.Value_New = Stop.Value_Default;
		}
	}

	public class ModeParam
	{
		public ArrayList	Settings = new ArrayList();
		private string		myValue_Default ;		// Default Value for XML File
		private string		myValue_Current ;		// Status Value in Perform
		private string		myValue_New ;			// The value to setting

		public string  Value_Default {
			get{ return( myValue_Default  ); }
			set{ myValue_Default  = value; }
		}

		/// <summary>
		/// Current Mode Param
		/// </summary>
		public string  Value_Current {
			get{ return( myValue_Current  ); }
			set{
				// Loading a current value also overwrites the pending value.
				myValue_Current = value;
				myValue_New = value;
			}
		}

		/// <summary>
		/// New Name for Input Check and Checking State
		/// </summary>
		public string  Value_New {
			get{ return( myValue_New  ); }
			set{ myValue_New  = value; }
		}

		public string ValueName_Current {
			get {
				string NameInUI = "" ;
				// Matches on Value, the stored code, and not on the XML value. When several match,
				// the last one wins. With no match, or with a null value, the result is "".
				foreach( PortSettingElement elem in Settings ){
					if( elem.Value == myValue_Current ){
						NameInUI = elem.UIString ;
					}
				}

				return ( NameInUI ) ;
			}
		}
       
		public string ValueName_Default {
			get {
				string NameInUI = "" ;
				foreach( PortSettingElement elem in Settings ){
					if( elem.Value == myValue_Default ){
						NameInUI = elem.UIString ;
					}
				}

				return ( NameInUI ) ;
			}
        }



		public string ValueName_New {
			get {
				string NameInUI = "" ;

				foreach( PortSettingElement elem in Settings ){
					if( elem.Value == myValue_New ){
						NameInUI = elem.UIString ;
					}
				}
				return ( NameInUI ) ;
			}
		}

		// Method
		public void SetDefault() {
			// When more than one element is flagged, the last flagged element wins. When none is
			// flagged, Value_Default keeps its previous value, which is null on a new object.
			foreach( PortSettingElement elem in Settings ){
				if( elem.IsDefault == true ){
					Value_Default = elem.Value ;
				}
			}
		}
	}

	public class PortSettingElement
	{
		private string		myName ;
		private string		myValue_XML ;
        private string      myValue;
		private bool		myIsDefault ;
        private string myUIString;
        private string myUIString_JP;

		// Constructer
		public PortSettingElement( string _Name, string _Value_XML, string _Value, bool _IsDefault, string _UIString, string _UIString_JP ) {
			myName				= _Name ;
			myValue				= _Value ;
			myValue_XML			= _Value_XML ;
			myIsDefault			= _IsDefault ;
            myUIString          = _UIString;
            myUIString_JP       = _UIString_JP;
            
        }

		public string Name {
			get{ return( myName  ); }
			set{ myName  = value;    }
		}

		public string Value_XML {
			get{ return( myValue_XML  ); }
			set{ myValue_XML  = value;    }
		}

		public string Value {
			get{ return( myValue  ); }
			set{ myValue  = value;    }
		}

		public bool IsDefault {
			get{ return( myIsDefault  ); }
			set{ myIsDefault  = value;    }
		}

        public string UIString
        {
            get { return (myUIString); }
            set { myUIString = value; }
        }

        public string UIString_JP
        {
            get { return (myUIString_JP); }
            set { myUIString_JP = value; }
        }


	}

}
