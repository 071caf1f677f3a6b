using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Lays the installer's part (stubs/installer.sh) into a fresh folder once per test run (and the
    /// documents beside the program's folder), points Mono's registry and the stand-ins' state at
    /// it, and gives the program its command line.
    /// </summary>
    static class Install
    {
        public static readonly string Root;
        public static readonly string Run;

        static Install()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "PrinterConfig.slnx")))
                Root = Path.GetDirectoryName(Root);
            Run = Path.Combine(Path.GetTempPath(), "printer-config-tests-" + Guid.NewGuid().ToString("N"));
            Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "installer.sh") + "\" \"" + Run + "\" \"" + AppDomain.CurrentDomain.BaseDirectory + "\"") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Run, "registry"));
            Environment.SetEnvironmentVariable("STUB_STATE_DIR", Path.Combine(Run, "state"));
        }

        public static string Data(string name)
        {
            return Path.Combine(Run, "data", name);
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// The program reads its launch from Environment.GetCommandLineArgs(); under Mono this
        /// sets what that returns, as if the program had been started with these arguments.
        /// </summary>
        public static void Launch(params string[] args)
        {
            string[] argv = new string[args.Length + 1];
            argv[0] = "Config_ValueAdd_UserInterface.exe";
            args.CopyTo(argv, 1);
            mono_runtime_set_main_args(argv.Length, argv);
        }
    }

    /// <summary>
    /// A test that puts the management XML back as it found it.
    /// </summary>
    public abstract class KeepsSettings : IDisposable
    {
        protected readonly string settings = Install.Data("StarSettings.xml");
        readonly byte[] kept;

        protected KeepsSettings()
        {
            kept = File.ReadAllBytes(settings);
        }

        public virtual void Dispose()
        {
            File.WriteAllBytes(settings, kept);
        }
    }
}
