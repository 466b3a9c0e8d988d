// Stand-in for the Windows service control manager, which Linux does not have (System.ServiceProcess).
// The services are the keys of the (emulated) registry under HKLM\SYSTEM\CurrentControlSet\Services,
// where the code also reads them (ImagePath, DisplayName, Start). A service's state is kept in the
// stand-in's own value "StandInState" of its key (absent = stopped). It starts and stops no program.
using System.Collections.Generic;
using Microsoft.Win32;

[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController : IDisposable
    {
        const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        const string StateValue = "StandInState";
        const int Disabled = 4;
        readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
        }

        RegistryKey Open(bool writable)
        {
            RegistryKey key = string.IsNullOrEmpty(name) ? null : Registry.LocalMachine.OpenSubKey(ServicesKey + "\\" + name, writable);
            if (key == null)
                throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
            return key;
        }

        public string ServiceName
        {
            get { using (Open(false)) return name; }
        }

        public string DisplayName
        {
            get { using (RegistryKey key = Open(false)) return key.GetValue("DisplayName") as string ?? name; }
        }

        public ServiceControllerStatus Status
        {
            get { using (RegistryKey key = Open(false)) return State(key); }
        }

        /// <summary>Nothing to do: Status is read from the key on each call.</summary>
        public void Refresh()
        {
        }

        static ServiceControllerStatus State(RegistryKey key)
        {
            return (ServiceControllerStatus)Convert.ToInt32(key.GetValue(StateValue, (int)ServiceControllerStatus.Stopped));
        }

        /// <summary>
        /// In this stub CanStop is true for any state but Stopped, as read from the key; the real
        /// class asks the service control manager whether the service accepts stop requests.
        /// </summary>
        public bool CanStop
        {
            get { return Status != ServiceControllerStatus.Stopped; }
        }

        void SetStatus(ServiceControllerStatus from, ServiceControllerStatus to, string refusal)
        {
            using (RegistryKey key = Open(true))
            {
                if (State(key) != from || (to == ServiceControllerStatus.Running && from == ServiceControllerStatus.Stopped && Convert.ToInt32(key.GetValue("Start", 3)) == Disabled))
                    throw new InvalidOperationException("Cannot " + refusal + " service " + name + " on computer '.'.");
                key.SetValue(StateValue, (int)to, RegistryValueKind.DWord);
            }
        }

        public void Start()
        {
            SetStatus(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running, "start");
        }

        public void Stop()
        {
            using (RegistryKey key = Open(true))
            {
                if (State(key) == ServiceControllerStatus.Stopped)
                    throw new InvalidOperationException("Cannot stop service " + name + " on computer '.'.");
                key.SetValue(StateValue, (int)ServiceControllerStatus.Stopped, RegistryValueKind.DWord);
            }
        }

        public void Continue()
        {
            SetStatus(ServiceControllerStatus.Paused, ServiceControllerStatus.Running, "continue");
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime start = DateTime.UtcNow;
            while (Status != desiredStatus)
            {
                if (timeout != TimeSpan.MaxValue && DateTime.UtcNow - start > timeout)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Threading.Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Does nothing in this stub, where each member opens and disposes its own registry key;
        /// the real Close releases the handle the controller holds to the service.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Also empty in this stub; the real Dispose releases the same resources as Close.
        /// </summary>
        public void Dispose()
        {
        }

        public static ServiceController[] GetServices()
        {
            List<ServiceController> list = new List<ServiceController>();
            using (RegistryKey services = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (services != null)
                    foreach (string sub in services.GetSubKeyNames())
                        using (RegistryKey key = services.OpenSubKey(sub))
                            if (key != null && key.GetValue("ImagePath") != null)
                                list.Add(new ServiceController(sub));
            }
            return list.ToArray();
        }
    }
}
