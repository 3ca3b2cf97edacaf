// Stand-in for Keysight.DigitalTestApps.Framework.Remote (the remote API of Keysight's digital test applications):
// reaches a test application at "host:port" (stubs/KeysightRemote/TestApp stands in for the application).
using System;

namespace Keysight.DigitalTestApps.Framework.Remote
{
    public static class RemoteAteUtilities
    {
        /// <summary>Starts the application by its start name on the machine at the address (host:port).</summary>
        public static void LaunchApplication(string address, string applicationName, TimeSpan timeOut)
        {
            using (RemoteAte remoteAte = new RemoteAte(address, timeOut))
            {
                remoteAte.Request("LAUNCH", applicationName);
            }
        }

        /// <summary>Attaches to the application running on the machine at the address (host:port).</summary>
        public static RemoteAte GetRemoteAte(string address, TimeSpan timeOut)
        {
            return new RemoteAte(address, timeOut);
        }
    }
}
