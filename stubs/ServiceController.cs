using System;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
using Config_ValueAdd_UserInterface.UIPanels;

namespace Config_ValueAdd_UserInterface
{
    /// <summary>
    /// Stand-in for the Windows service manager as System.ServiceProcess.ServiceController reaches
    /// it (Mono's ServiceController throws NotImplementedException from Refresh, Status, Start and
    /// Stop). Being in this namespace, it is the ServiceController the program's classes derive
    /// from. Each service's state is kept in the file &lt;state&gt;/service_&lt;name&gt; ("Running" or
    /// "Stopped"; none means Stopped), state being $STUB_STATE_DIR or /tmp, so that another
    /// process sees it. The only service here is the port emulator: while it runs, the virtual
    /// ports of portemu_config.xml are listed under HKLM\HARDWARE\DEVICEMAP\SERIALCOMM, as the
    /// serial ports it has made.
    /// </summary>
    public class ServiceController
    {
        /// <summary>
        /// Registry key where Windows lists the serial ports, value name device, value data port name.
        /// </summary>
        private const string serialcomm_key = @"HARDWARE\DEVICEMAP\SERIALCOMM";

        /// <summary>
        /// Device name prefix of the values the emulator adds to serialcomm_key.
        /// </summary>
        private const string device_prefix = @"\Device\PortEmulator";

        private string serviceName;
        private ServiceControllerStatus? status;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name">service name</param>
        public ServiceController(string name)
        {
            this.serviceName = name;
        }

        /// <summary>
        /// Service status, read from the state file when first asked and after each Refresh.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (this.status == null)
                {
                    string path = StateFile();
                    this.status = File.Exists(path)
                        ? (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(path))
                        : ServiceControllerStatus.Stopped;
                }
                return this.status.Value;
            }
        }

        /// <summary>
        /// Forgets the status read, so the next Status reads the state file again.
        /// </summary>
        public void Refresh()
        {
            this.status = null;
        }

        /// <summary>
        /// Starts the service: the emulator makes the virtual ports of its configuration.
        /// </summary>
        public void Start()
        {
            PortsData ports = new PortsData();
            ports.Load(new FileLocation().XmlFileLocation);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(serialcomm_key))
            {
                for (int i = 0; i < ports.Count; i++)
                {
                    key.SetValue(device_prefix + i, ports.Item(i).inputPortName);
                }
            }
            File.WriteAllText(StateFile(), ServiceControllerStatus.Running.ToString());
        }

        /// <summary>
        /// Stops the service: the virtual ports go away.
        /// </summary>
        public void Stop()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(serialcomm_key))
            {
                foreach (string name in key.GetValueNames())
                {
                    if (name.StartsWith(device_prefix))
                    {
                        key.DeleteValue(name);
                    }
                }
            }
            File.WriteAllText(StateFile(), ServiceControllerStatus.Stopped.ToString());
        }

        private string StateFile()
        {
            string dir = Environment.GetEnvironmentVariable("STUB_STATE_DIR") ?? "/tmp";
            return Path.Combine(dir, "service_" + this.serviceName);
        }
    }
}
