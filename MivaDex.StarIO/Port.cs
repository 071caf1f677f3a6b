using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections;

namespace MivaDex.StarIO
{
	/**
	 * Port object manager, an object of this class can manage port objects.
	 */
	public class Port
	{
		/** Port name */
		public readonly string m_portName;
		/** Port settings */
		public readonly string m_portSettings;
		/** I/O timeout duration */
		public readonly uint m_ioTimeoutMillis;

		/** Store the ports that are already opened. */
		private static readonly ArrayList s_ports = new ArrayList();
		/** The pointer of the native port object. */
		private IntPtr m_nativePort;
		/** Usage count for native port. */
		private int m_usageCount;

		/**
		 * Get the port object. If the designated port is already opened,
		 * this method returns that object, if not open it, and return it.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static Port GetPort(string portName, string portSettings, 
			uint ioTimeoutMillis)
		{	// Search opened port.
			// Ports are matched by name alone; one name may map to only one settings string at a
			// time.
			for (int i=0; i<s_ports.Count; i++) {
				Port port = (Port)s_ports[i];
				if (port.m_portName.Equals(portName)) {
					// The requested port object is already opened.
					if (port.m_portSettings.Equals(portSettings)) {
						// Usage count changes happen under the port's own lock, the same lock that
						// ReleasePort takes before decrementing.
						lock(port) {
							port.m_usageCount++;
							return port;
						}
					}
					// A second caller may not reopen a port with different settings while earlier
					// users still hold it.
					throw new PortException("This port is already opened and is configured "+
						"with different settings.");
				}
			}
			// The requested port object is not opened.
			Port newPort = new Port(portName, portSettings, ioTimeoutMillis);
			// The constructor opens the native port and throws on failure, so a port that fails to
			// open is never added to the list.
			s_ports.Add(newPort);

			return newPort;
		}


		/**
		 * Release the port object. If the port object is no reference, 
		 * close a port (native).
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static void ReleasePort(Port port)
		{
			for (int i=0; i<s_ports.Count; i++) {
				Port compareObj = (Port)s_ports[i];
				// Reference equality, so only an instance handed out by GetPort is released; an
				// unknown port is ignored.
				if (compareObj == port) {	// Compare obj references
					lock(compareObj) {
						// The native port closes and leaves the shared list only when the last
						// holder releases it.
						if ((--compareObj.m_usageCount) == 0) {
							compareObj.CloseNative();
							s_ports.Remove(compareObj);
						}
					}
					break;
				}
			}
		}


		/**
		 * Constructor.
		 */
		private Port(string portName, string portSettings, 
			uint ioTimeoutMillis)
		{
			// The constructor starts the usage count at 1 for the GetPort caller that created the
			// port.
			m_portName = portName;
			m_portSettings = portSettings;
			m_ioTimeoutMillis = ioTimeoutMillis;
			m_nativePort = NativeAPI.NativeOpenPort(m_portName,
				m_portSettings, m_ioTimeoutMillis);
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("The native OpenPort function failed.");
			}
			m_usageCount = 1;
		}


		/**
		 * Destructor.
		 */
		~Port()
		{
			// The finalizer closes a port that is collected without being released down to zero.
			CloseNative();
		}


		/**
		 * Close the port through the native method.
		 */
		private void CloseNative()
		{
			// The handle is cleared only after a successful close, so a failed close keeps the
			// handle and any exception is swallowed.
			if (m_nativePort != IntPtr.Zero) {
				// try/catch to check if application is exiting (cannot clean up port if not running)
				try {
					NativeAPI.NativeClosePort(m_nativePort);
					m_nativePort = IntPtr.Zero;
				} catch (Exception) {}
			}
		}


		/**
		 * Write data to the port through the native method.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public uint WritePort(byte[] writeBuffer,
			uint offset, uint size)
		{
			// Each operation first rejects a port whose native handle was already closed by
			// ReleasePort.
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeWritePort(m_nativePort, writeBuffer, offset, size);
		}


		/**
		 * Write data to the port through the native method.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public uint WritePort(byte[] writeBuffer)
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeWritePort(m_nativePort, writeBuffer);
		}


		/**
		 * Write data to the port through the native method.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public uint WritePort(string writeBuffer)
		{
			// ASCII encoding turns each non-ASCII character into '?' before the bytes are sent.
			ASCIIEncoding encoding = new ASCIIEncoding();
			return WritePort(encoding.GetBytes(writeBuffer));
		}


		/**
		 * Read data from the port through the native method.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public uint ReadPort(byte[] readBuffer,
			uint offset, uint size)
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeReadPort(m_nativePort, readBuffer, offset, size);
		}


		/**
		 * Read data from the port through the native method.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public uint ReadPort(byte[] readBuffer)
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeReadPort(m_nativePort, readBuffer);
		}


		/**
		 * Get parsed status.
		 * If an error occurs, raise PortException.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public StarPrinterStatus GetParsedStatus()
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeGetParsedStatus(m_nativePort);
		}


		/**
		 * Get online status.
		 * If an error occurs, raise PortException.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool GetOnlineStatus()
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeGetOnlineStatus(m_nativePort);
		}


		/**
		 * BeginCheckedBlock
		 * If an error occurs, raise PortException.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public StarPrinterStatus BeginCheckedBlock()
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeBeginCheckedBlock(m_nativePort);
		}


		/**
		 * EndCheckedBlock
		 * If an error occurs, raise PortException.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public StarPrinterStatus EndCheckedBlock()
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			return NativeAPI.NativeEndCheckedBlock(m_nativePort);
		}


		/**
		 * ResetDevice
		 * If an error occurs, raise PortException.
		 */
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void ResetDevice()
		{
			if (m_nativePort == IntPtr.Zero) {
				throw new PortException("This port has been closed.");
			}
			NativeAPI.NativeResetDevice(m_nativePort);
			return;
		}
	}
	
};
