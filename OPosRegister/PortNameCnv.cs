using System;
using System.Collections;

namespace OPosRegister
{
	/// <summary>
	/// PortNameCnv の概要の説明です。
	/// </summary>
	public class PortNameCnv
	{
		public 	PortNameCnv()
		{
			IFTypes.Clear();
			// Each row gives the stored name, id, shown prefix and shown suffix; the "-1" row is
			// the one that unmatched input falls back to.
			IFTypes.Add( new IFType( "[UNKNOWN]", "-1", "[UNKNOWN]", "" ) );
			IFTypes.Add( new IFType( "COM", "0", "COM", "" ) );
			IFTypes.Add( new IFType( "LPT", "1", "LPT", "" ) );
			// Stored as "usb:COM<n>" and shown as "COM<n+1>:DALTEREL USB Device", so it shares the
			// "COM" prefix with a plain serial port and only the suffix tells them apart.
			IFTypes.Add( new IFType( "usb:COM", "2", "COM", ":DALTEREL USB Device" ) );
			IFTypes.Add( new IFType( "tcp:", "3", "TCP/IP:", "" ) );
		}

		ArrayList IFTypes = new ArrayList();
		IpAddrCnv	IpCnv = new IpAddrCnv();

		string myPortFullName;
		string myPortFullNameUI;
		string myType;
		/// <summary>
		/// Both start as "0", but myPortNoUI starts null, so reading PortFullNameUI before any
		/// setter runs yields just "COM".
		/// </summary>
		string myTypeID = "0";
		string myPortNo = "0";
		string myPortNoUI;

		/// <summary>
		/// Scans the whole table and keeps the id of the last row whose name matches; with no match
		/// myTypeID is left as it was.
		/// </summary>
		private void  TypeToID()
		{
			foreach( IFType nType in IFTypes )
			{
				if( myType == nType.Name )
				{
					myTypeID = nType.Id;
				}
			}
		}

		private void  IDToType()
		{
			foreach( IFType nType in IFTypes )
			{
				if( myTypeID == nType.Id )
				{
					myType = nType.Name;
				}
			}
		}

		private void  GenPortFullNameUI()
		{
			foreach( IFType nType in IFTypes )
			{
				if( myTypeID == nType.Id )
				{
					myPortFullNameUI = nType.Prefix + myPortNoUI + nType.Suffix;
				}
			}
		}

		public string PortFullName
		{
			get{ return myPortFullName; }

			set
			{
				myPortFullName = value;
				if( myPortFullName.Length == 0 )
				{
					return;
				}

				string[] tmpStr1;
				long tmpPortNo;
				int tmpLength;
				tmpStr1 = myPortFullName.Split( new Char[]{ ':' } );
				tmpLength = tmpStr1[0].Length;
				myPortNo = "[ERR_NO]";

				switch( tmpStr1[0] )
				{
					case  "COM":
						myType  = "COM";
						if( tmpLength > "COM".Length )
						{
							myPortNo = tmpStr1[0].Substring("COM".Length);
						}
						tmpPortNo   = Convert.ToInt32(myPortNo) + 1;
						myPortNoUI  = tmpPortNo.ToString();
						break;
					case  "LPT":
						myType  = "LPT";
						if( tmpLength > "LPT".Length )
						{
							myPortNo = tmpStr1[0].Substring("LPT".Length);
						}
						tmpPortNo   = Convert.ToInt32(myPortNo) + 1;
						myPortNoUI  = tmpPortNo.ToString();
						break;
					case  "usb":		// "usb" or "usb:"
						myType  = "usb:COM";
						// The number is read from the whole value after "usb:COM", so "usb:COM2"
						// stores "2" and shows "3".
						if( value.Length > "usb:COM".Length )
						{
							myPortNo = value.Substring("usb:COM".Length);
						}
						tmpPortNo   = Convert.ToInt32(myPortNo) + 1;
						myPortNoUI  = tmpPortNo.ToString();
						break;
					case  "tcp":		// "tcp:"
						myType  = "tcp:";
						if( value.Length > "tcp:".Length )
						{
							// The text after "tcp:" is parsed as an address; the stored number
							// becomes its signed value and the shown number the address as given.
							IpCnv.IpAddr = value.Substring("tcp:".Length);
							myPortNo     = IpCnv.IpAddrBinStr;
							myPortNoUI   = IpCnv.IpAddr;
						}
						break;
					default:
						myType   = "[UNKNOWN]";
						myTypeID = "-1";
						break;
				}
				// Maps the chosen type name to its id; in the default case "[UNKNOWN]" maps back
				// to "-1".
				TypeToID();
			}
		}

		public string PortFullNameUI
		{
			get{ GenPortFullNameUI();
				return myPortFullNameUI; }

			set
			{
				myPortFullName = value;
				// Input shorter than four characters changes only the stored name, because the
				// switch below needs the first three characters.
				if( myPortFullName.Length < 4 )
				{
					return;
				}

				string[] tmpStr1;
				int tmpLength;
				long tmpPortNo;

				tmpStr1 = myPortFullName.Split( new Char[]{ ':' } );
				tmpLength = tmpStr1[0].Length;
				myPortNo = "[ERR_NO]";
				// Only the first three characters are compared, so both "COM3" and "TCP/IP" reach
				// a case.
				switch( tmpStr1[0].Substring(0,3) )
				{
					case  "COM":
						// Two parts mean a suffix follows the colon, and only the USB device
						// suffix is handled; a bare "COM3" takes the plain serial branch.
						if( tmpStr1.GetLength(0) == 2 )
						{
							if( tmpStr1[1] == "DALTEREL USB Device" )
							{
								myType   = "usb:COM";
								myPortNoUI  = tmpStr1[0].Substring("COM".Length);
								// The shown number minus one gives the stored number, so "COM3:DALTEREL
								// USB Device" is stored with number "2".
								tmpPortNo   = Convert.ToInt64(myPortNoUI) - 1;
								myPortNo    = tmpPortNo.ToString();
							}
						}
						else
						{
							myType  = "COM";
							if( tmpLength > "COM".Length )
							{
								myPortNoUI = tmpStr1[0].Substring("COM".Length);
								tmpPortNo   = Convert.ToInt64(myPortNoUI) - 1;
								myPortNo    = tmpPortNo.ToString();
							}
						}
						break;
					case  "LPT":
						myType  = "LPT";
						if( tmpLength > "LPT".Length )
						{
							myPortNoUI = tmpStr1[0].Substring("LPT".Length);
							tmpPortNo   = Convert.ToInt64(myPortNoUI) - 1;
							myPortNo    = tmpPortNo.ToString();
						}
						break;
					case  "TCP":
						myType  = "tcp:";
						if( value.Length > "TCP/IP:".Length )
						{
							IpCnv.IpAddr = value.Substring("TCP/IP:".Length);
							myPortNo     = IpCnv.IpAddrBinStr;
							myPortNoUI   = IpCnv.IpAddr;
						}
						break;
					default:
						myType       = "[UNKNOWN]";
						myTypeID     = "-1";
						break;
				}
				TypeToID();
			}
		}

		public string Type
		{
			get{ return myType; }

			set
			{
				// Only a name found in the table is taken; any other value leaves the type
				// unchanged.
				foreach( IFType nType in IFTypes )
				{
					if( value == nType.Name )
					{
						myType = value;
					}
				}
				TypeToID();
				// The stored name is rebuilt from the raw type and number, so for usb this gives
				// "usb:COM2" and for tcp it gives "tcp:" plus the dotted address.
				myPortFullName = myType + (( myType == "tcp:" ) ? myPortNoUI : myPortNo);
			}
		}

		public string TypeID
		{
			get{ return myTypeID; }

			set
			{
				// Same rule by id: an unknown id keeps the current id and type.
				foreach( IFType nType in IFTypes )
				{
					if( value == nType.Id )
					{
						myTypeID = value;
					}
				}
				IDToType();
				myPortFullName = myType + (( myType == "tcp:" ) ? myPortNoUI : myPortNo);
			}
		}

		public string PortNo
		{
			get{ return myPortNo; }

			set
			{
				// For tcp the value is the signed address number, and the shown number becomes its
				// dotted form.
				if( myType == "tcp:" )
				{
					myPortNo    = value;
					IpCnv.IpAddrBinStr   = value;
					myPortNoUI  = IpCnv.IpAddr;
				}
				else
				{
					Int64 tmpPortNo   = Convert.ToInt32(value);
					Int64 tmpPortNoI  = tmpPortNo + 1;
					// Other numbers are accepted only from 0 to 255, so "2" shows as "3"; values
					// outside that range are ignored.
					if( (tmpPortNo > -1)&&( tmpPortNo < 256 ) )
					{
						myPortNo   = value;
						myPortNoUI = tmpPortNoI.ToString();
					}
				}
			}

		}

		public string PortNoUI
		{
			get{ return myPortNoUI; }

			set
			{
				if( myType == "tcp:" )
				{
					IpCnv.IpAddr = value;
					myPortNo     = IpCnv.IpAddrBinStr;
					myPortNoUI   = IpCnv.IpAddr;
				}
				else
				{
					Int64 tmpPortNo   = Convert.ToInt32(value);
					Int64 tmpPortNoI  = tmpPortNo - 1;
					// Shown numbers are accepted from 1 to 255 and stored one lower, so "3" stores
					// "2".
					if( (tmpPortNo > 0) && ( tmpPortNo < 256 ) )
					{
						myPortNo   = tmpPortNoI.ToString();
						myPortNoUI = value;
					}
				}
			}
		}
	}

	/// <summary>
	/// IFTypeの概要の説明です。
	/// </summary>
	public class IFType
	{
		public 	IFType( string  Name, string  Id, string  Prefix, string  Suffix )
		{
			myName   = Name;
			myId     = Id;
			myPrefix = Prefix;
			mySuffix = Suffix;
		}
		private string  myId;
		private string  myName;
		private string  myPrefix;
		private string  mySuffix;

		public string Id
		{
			get{ return myId; }
			set{ myId = value; }
		}
		public string Name
		{
			get{ return myName; }
			set{ myName = value; }
		}
		public string Prefix
		{
			get{ return myPrefix; }
			set{ myPrefix = value; }
		}
		public string Suffix
		{
			get{ return mySuffix; }
			set{ mySuffix = value; }
		}
	}

	/// <summary>
	/// IpAddrCnv の概要の説明です。
	/// </summary>
	public class IpAddrCnv
	{
		/// <summary>
		/// 2 to the 32nd power, used to move values between the unsigned and signed 32-bit ranges.
		/// </summary>
		private const long D32BIT		= 4L*1024*1024*1024;
		public IpAddrCnv()
		{
		}

		private MyDebug.MyDebugUtl	_Debug = new MyDebug.MyDebugUtl();
		long	myIpAddrBin;
		string	myIpAddr;
		string	myIpAddrBinStr;

		public string IpAddr
		{
			get{ return myIpAddr; }

			set
			{
				myIpAddr = value;
				// A null address, or one without exactly four dot-separated parts, sets the number
				// to 0.
				if( myIpAddr == null )
				{
					myIpAddrBin = 0;
					return;
				}

				string[] aOctets;
				Int64 aBit;
				int i;
				aOctets = myIpAddr.Split( new Char[]{ '.' } );

				if( aOctets.GetLength(0) != 4 )
				{
					myIpAddrBin = 0;
					return;
				}

				aBit = 0;
				myIpAddrBin = 0;
				for( i = 0;i < 4 ; i++ )
				{
					aBit = 1L << (8*(3-i));
					myIpAddrBin += Convert.ToInt64(aOctets[i]) * aBit;
				}

				// A first octet above 127 pushes the sum past the signed 32-bit range, so it is
				// shifted down: 3232235521 becomes -1062731775.
				if( Convert.ToInt32(aOctets[0]) > 127 )
				{
					myIpAddrBin -= D32BIT;
				}
				_Debug.Print("IP-Address:" + myIpAddr + " ," + myIpAddrBin.ToString());
			}
		}
		public string IpAddrBinStr
		{
			get{ return myIpAddrBin.ToString(); }

			set
			{
				long tmpIpAddrBin;
				tmpIpAddrBin         = Convert.ToInt64(value);
				myIpAddrBin          = tmpIpAddrBin;
				// myIpAddrBinStr must be set before the GetIpAddr calls, because GetIpAddr reads
				// the number from this string rather than from myIpAddrBin.
				myIpAddrBinStr       = tmpIpAddrBin.ToString();

				myIpAddr             = "";
				myIpAddr             = myIpAddr + GetIpAddr(0).ToString() + ".";
				myIpAddr             = myIpAddr + GetIpAddr(1).ToString() + ".";
				myIpAddr             = myIpAddr + GetIpAddr(2).ToString() + ".";
				myIpAddr            += GetIpAddr(3).ToString();

			}
		}
		public int GetIpAddr( int i )
		{
			int jIpAddr = -1;
			Int64 kIpAddr = 0;

			Int64 aIpAddrBinStr = Convert.ToInt64(myIpAddrBinStr);
			// A negative value is moved back into the unsigned range: -1062731775 plus 2 to the
			// 32nd gives 3232235521, whose top byte is 192.
			if( aIpAddrBinStr < 0 )
			{
				aIpAddrBinStr += D32BIT;
			}
			aIpAddrBinStr &= (4294967295);

			switch( i )
			{
				case 0:		// 1Byte. 
					kIpAddr = aIpAddrBinStr & unchecked((long)(0xFF000000))  ;	// Mask 1Byte
					kIpAddr >>= 24;
					break;

				case 1:		// 2Byte. 
					kIpAddr =  aIpAddrBinStr & (0x00FF0000)  ;	// Mask 2Byte
					kIpAddr >>= 16;
					break;

				case 2:		// 3Byte. 
					kIpAddr =  aIpAddrBinStr & (0x0000FF00)  ;	// Mask 3Byte
					kIpAddr >>= 8;
					break;

				case 3:		// 4Byte. 
					kIpAddr = (aIpAddrBinStr & (0x000000FF));	// Mask 4Byte
					break;

				default :
					kIpAddr = - 1;
					break;
			}
			if( (kIpAddr > -1) && ( kIpAddr < 256 ) )
			{
				jIpAddr = (int)kIpAddr;
			}
			else
			{
				jIpAddr = -1;
			}
			return( jIpAddr );
		}
	
	}
}
