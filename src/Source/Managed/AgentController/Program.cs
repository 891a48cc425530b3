using System;
using System.ServiceProcess;

namespace AgentController
{
    class Program
    {
        // As this is a sort of application launcher, we are declaring the service globally so we can modify it frequently.
        internal static ServiceController service;

        static void Main(string[] args)
        {
            // If someone launches this by accident, quit!
            if (args.Length == 0)
            {
                Console.WriteLine("You cannot call this executable directly");
                Environment.Exit(0);
            }

            // Get the Service we would like to modify
            service = new ServiceController("Agent");

            try
            {
                switch (args[0])
                {
                    case "start":

                        // start the target service and wait up to ten seconds
                        service.Start(); // start the Service

                        // We could wait forever, but honestly... if this doesn't start in ten seconds... idk what caused it
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
                        break;

                    case "stop":

                        // stop the target service and wait up to ten seconds
                        service.Stop(); // stop the Service

                        // We could wait forever, but honestly... if this doesn't stop in ten seconds... idk what caused it
                        service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error ({args[0]}): {ex.Message}");
            }


        }
    }
}
