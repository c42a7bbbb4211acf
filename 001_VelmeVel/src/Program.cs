/*
 * Hosts the VelmeVel Windows service by passing one instance to the service control manager's
 * dispatcher.
 */
using System.ServiceProcess;

namespace VelmeVel
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]{new VelmeVel()};
            
            ServiceBase.Run(ServicesToRun);

        }
    }
}
