/*
 * Hosts an ActiveX control, identified by the class id string given to the constructor, inside a
 * Windows Forms AxHost and exposes a few of its properties and methods. AttachInterfaces stores
 * the control's object in ocx. Every member below first checks ocx and then forwards the call by
 * member name through late-bound reflection. A call made before the control exists, or after
 * GetOcx failed, throws InvalidActiveXStateException naming the member and the kind of access.
 */
namespace OPosCO
{
	using System;
    using System.Reflection;
    using System.Windows.Forms;

	/// <summary>
	/// Summary description for OPOSPOSPrinterCO.
	/// </summary>
	internal class OPOSPOSPrinterCO : System.Windows.Forms.AxHost
	{
        /// <summary>
        /// Late-bound control object; it is null until AttachInterfaces succeeds, which is why
        /// every member checks it first.
        /// </summary>
        private object ocx;

		/// <summary>
		/// The string goes unchanged to AxHost, which uses it as the class id of the control to
		/// create.
		/// </summary>
		public OPOSPOSPrinterCO(string strCLSID) : base(strCLSID)
		{
		}


        public virtual bool DeviceEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The control's answer comes back as object and is unboxed, so the cast throws if
                // the control returns a value of another type.
                return (bool) ocx.GetType().InvokeMember("DeviceEnabled", BindingFlags.GetProperty, null, ocx, null);
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GetType().InvokeMember("DeviceEnabled", BindingFlags.SetProperty, null, ocx, new object[] { value });
            }
        }

        public virtual int ResultCode
        {
            get
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResultCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int) ocx.GetType().InvokeMember("ResultCode", BindingFlags.GetProperty, null, ocx, null);
            }
            set
            {
                if (ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResultCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GetType().InvokeMember("ResultCode", BindingFlags.SetProperty, null, ocx, new object[] { value });
            }
        }

        public virtual int CheckHealth(int level)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckHealth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the int the control gives back unchanged, as the other methods do.
            return (int) ocx.GetType().InvokeMember("CheckHealth", BindingFlags.InvokeMethod, null, ocx, new object[] { level });
        }
        public virtual int ClaimDevice(int timeout)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClaimDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return (int) ocx.GetType().InvokeMember("ClaimDevice", BindingFlags.InvokeMethod, null, ocx, new object[] { timeout });
		}

		public virtual int Close()
		{
			if( ocx == null )
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return( (int)ocx.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, ocx, null) );
		}
		public virtual int Open(string deviceName)
		{
			if( ocx == null )
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return( (int)ocx.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, ocx, new object[] { deviceName } ) );
		}


		/// <summary>
		/// AxHost calls this once the control's interfaces are available; any exception from GetOcx
		/// is swallowed, which leaves ocx null so later member calls throw instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = base.GetOcx();
			}
			catch(Exception)
			{
			}
		}

	}
}
