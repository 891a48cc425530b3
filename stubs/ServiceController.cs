// Stand-in for the Windows service manager, which Linux lacks: a file <name>.running in the temp folder marks a running service.
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        private readonly string name;
        private readonly string runningFile;

        public ServiceController(string name)
        {
            this.name = name;
            runningFile = Path.Combine(Path.GetTempPath(), name + ".running");
        }

        public void Start()
        {
            if (File.Exists(runningFile))
            {
                throw new InvalidOperationException($"Service {name} is already running.");
            }
            File.Create(runningFile).Dispose();
        }

        public void Stop()
        {
            if (!File.Exists(runningFile))
            {
                throw new InvalidOperationException($"Service {name} is not running.");
            }
            File.Delete(runningFile);
        }

        // Start and Stop take effect at once, so there is nothing to wait for
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (File.Exists(runningFile) != (desiredStatus == ServiceControllerStatus.Running))
            {
                throw new TimeoutException($"Service {name} did not reach {desiredStatus}.");
            }
        }
    }
}
