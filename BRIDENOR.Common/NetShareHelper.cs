/*
 * Managed mirrors of the Win32 NETRESOURCE structure and its enumeration values, for describing a
 * network share to native WNet functions through P/Invoke. The string fields are marshalled as
 * ANSI pointers (LPStr), so the struct matches the ANSI form of the native API. Structs use
 * sequential layout by default, so the field order must stay as declared to match the native
 * layout.
 */
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Hosting;
using System.Web.Configuration;

namespace BRIDENOR.Common
{
    /// <summary>
    /// Most callers set dwType and lpRemoteName; the remaining fields can stay at their defaults.
    /// </summary>
    public struct NETRESOURCE
    {
        public RESOURCE_SCOPE dwScope;//可选值  
        public RESOURCE_TYPE dwType;//可选值  
        public RESOURCE_DISPLAYTYPE dwDisplayType;//可选值  
        public RESOURCE_USAGE dwUsage; //可选值  
        /// <summary>
        /// lpLocalName names a local device such as a drive letter; null makes a connection without
        /// redirecting a local device.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpLocalName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpRemoteName;//共享资源的UNC路径，格式为\\servername\sharename  例如：\\127.0.0.1\c$  
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpComment;
        /// <summary>
        /// A null provider lets Windows pick the network provider for lpRemoteName.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpProvider;
    }

    /// <summary>
    /// Each enum value is a Win32 constant passed to native code as is, so none of the numbers may
    /// change.
    /// </summary>
    public enum RESOURCE_SCOPE
    {
        RESOURCE_CONNECTED = 0x00000001,
        RESOURCE_GLOBALNET = 0x00000002,
        RESOURCE_REMEMBERED = 0x00000003,
        RESOURCE_RECENT = 0x00000004,
        RESOURCE_CONTEXT = 0x00000005
    }

    /// <summary>
    /// The values are separate flags, so RESOURCETYPE_ANY (0) matches any type rather than
    /// combining them.
    /// </summary>
    public enum RESOURCE_TYPE
    {
        RESOURCETYPE_ANY = 0x00000000,
        RESOURCETYPE_DISK = 0x00000001,
        RESOURCETYPE_PRINT = 0x00000002,
        RESOURCETYPE_RESERVED = 0x00000008,
    }

    public enum RESOURCE_DISPLAYTYPE
    {
        RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001,
        RESOURCEDISPLAYTYPE_SERVER = 0x00000002,
        RESOURCEDISPLAYTYPE_SHARE = 0x00000003,
        RESOURCEDISPLAYTYPE_FILE = 0x00000004,
        RESOURCEDISPLAYTYPE_GROUP = 0x00000005,
        RESOURCEDISPLAYTYPE_NETWORK = 0x00000006,
        RESOURCEDISPLAYTYPE_ROOT = 0x00000007,
        RESOURCEDISPLAYTYPE_SHAREADMIN = 0x00000008,
        RESOURCEDISPLAYTYPE_DIRECTORY = 0x00000009,
        RESOURCEDISPLAYTYPE_TREE = 0x0000000a,
        RESOURCEDISPLAYTYPE_NDSCONTAINER = 0x0000000b,
    }

    public enum RESOURCE_USAGE
    {
        RESOURCEUSAGE_CONNECTABLE = 0x00000001,
        RESOURCEUSAGE_CONTAINER = 0x00000002,
        RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
        RESOURCEUSAGE_SIBLING = 0x00000008,
        RESOURCEUSAGE_ATTACHED = 0x00000010,
        /// <summary>
        /// ALL combines 0x1, 0x2 and 0x10 into 0x13; NOLOCALDEVICE and SIBLING are not part of it.
        /// </summary>
        RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED),
    }

}
