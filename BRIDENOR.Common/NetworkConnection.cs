/*
 * Maps a remote share to a local device name through the Windows networking API in mpr.dll, and
 * returns the raw Win32 result code, where 0 means success.
 */
using System.Runtime.InteropServices;


namespace BRIDENOR.Common
{
    public class NetworkConnection
    {
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2A")]
        public static extern int WNetAddConnection2A(NETRESOURCE[] lpNetResource, string lpPassword, string lpUserName, int dwFlags);

        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2A")]
        public static extern int WNetCancelConnection2A(string sharename, int dwFlags, int fForce);

        public static int Connect(string remotePath, string localPath, string username, string password)
        {
            NETRESOURCE[] Net = new NETRESOURCE[1];
            Net[0].dwScope = RESOURCE_SCOPE.RESOURCE_GLOBALNET;
            Net[0].dwType = RESOURCE_TYPE.RESOURCETYPE_DISK;
            Net[0].dwDisplayType = RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SHARE;
            Net[0].dwUsage = RESOURCE_USAGE.RESOURCEUSAGE_CONNECTABLE;
            Net[0].lpLocalName = localPath;
            Net[0].lpRemoteName = remotePath;

            // Any existing mapping on the local name is force-cancelled first and that result is
            // ignored, so a missing mapping does not stop the new connection.
            Disconnect(localPath);
            return WNetAddConnection2A(Net, password, username, 0x00000001);
        }
        public static int Disconnect(string localpath)
        {
            return WNetCancelConnection2A(localpath, 1, 1);
        }
    }

   
}
