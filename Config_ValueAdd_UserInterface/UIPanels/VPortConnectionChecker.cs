/*
 * Reports whether the named system-wide mutex is held elsewhere. A zero-wait acquire decides this:
 * success (or an abandoned mutex) means it is not held; failure means it is held.
 */
using System;
using System.Threading;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Emulator本体が起動中かどうか確認する
    /// </summary>
    public class VPortConnectionChecker
    {
        private const string mutex_name = "###STAR_PE_CONNECTION_CHECK_HSP7000";
        private static Mutex mutexObject;
        public bool isConnected
        {
            get
            {
                bool flags = true;
                try
                {
                    mutexObject = new Mutex(false, mutex_name);
                    // WaitOne(0) returns at once. True means this call now owns the mutex, so it
                    // is released and closed before returning.
                    if ((flags = mutexObject.WaitOne(0, false)) == true)
                    {
                        mutexObject.ReleaseMutex();
                        mutexObject.Close();
                    }
                    mutexObject = null;
                    System.GC.Collect();
                }
                catch (AbandonedMutexException)
                {
                    // The previous holder exited without releasing it; this thread now owns it.
                    mutexObject.ReleaseMutex();
                    mutexObject.Close();
                    mutexObject = null;
                    flags = true;
                }
                catch (Exception)
                {
                    // Any other failure sets flags false, so the property reports connected.
                    flags = false;
                }
                // Inverted: failing to acquire means another holder exists, which reads as
                // connected.
                return !flags;
            }
        }
    }
}
