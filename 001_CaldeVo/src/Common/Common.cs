/*
 * Walks the Windows network neighbourhood through the Mpr.dll WNet functions and collects the
 * names of domains, servers and shares into a list that callers read with foreach. The constructor
 * starts a recursive walk from an empty NETRESOURCE. EnumerateServers opens an enumeration under a
 * parent resource, reads one entry per call into a 32 KB unmanaged buffer, marshals it, adds
 * matching names to DataList, and recurses into selected children before closing its handle. An
 * empty path selects a broad listing mode, while a non-empty path limits descent to entries named
 * in that path. ConstString holds fixed labels, including the suffix used for share entries.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Net.Mail;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    #region 本地

    #region server

    /// <summary>
    /// 枚举局域网中的服务器
    /// </summary>
    public class ServerEnumerator : IEnumerable
    {
        // Client API
        //接口
        [DllImport("Mpr.dll", EntryPoint = "WNetOpenEnumA")]
        private static extern ErrorCodes WNetOpenEnum
        // Start an enumeration
        (
        Scope dwScope,
        EnumType dwType,
        Usage dwUsage,
        NETRESOURCE p,
        out IntPtr lphEnum
        );

        [DllImport("Mpr.dll", EntryPoint = "WNetCloseEnum")]
        private static extern ErrorCodes WNetCloseEnum
        // End an enumeration
        (
        IntPtr hEnum
        );

        [DllImport("Mpr.dll", EntryPoint = "WNetEnumResourceA")]

        private static extern ErrorCodes WNetEnumResource
        // Enumerate
        (
        IntPtr hEnum,
        ref uint lpcCount,
        IntPtr buffer,
        ref uint lpBufferSize
        );


        private void EnumerateServers(NETRESOURCE pRsrc, DisplayType displayType, String path)
        {

            // Local fields

            //指定枚举范围，RESOURCE_CONNECTED 1,RESOURCE_GLOBALNET 2, RESOURCE_REMEMBERED 3;
            Scope myScope = Scope.RESOURCE_GLOBALNET;
            //指定枚举類別RESOURCETYPE_ANY(All resources) = 0,RESOURCETYPE_DISK（Disk resources） = 1,RESOURCETYPE_PRINT（Print resources）= 2
            EnumType myType = EnumType.RESOURCETYPE_DISK;
            //指定枚举使用方式
            Usage myUsage = Usage.RESOURCEUSAGE_ALL;
            // 32 * 1024 = 32768 bytes. ReadAmount is passed by ref, so the API can write a value
            // back, and the same variable is reused for every later call in this level.
            UInt32 ReadAmount = ((System.UInt32)(32 * 1024));
            IntPtr sBuffer = Marshal.AllocHGlobal((int)ReadAmount);

            bool bln = false;
            IntPtr handle = System.IntPtr.Zero;

            // A count of 1 asks for one entry per call, so each successful call leaves a single
            // NETRESOURCE at the start of sBuffer. The count is passed by ref and can be rewritten
            // by the API.
            UInt32 lpcCount = 1;

            //（一）Start an enumeration
            ErrorCodes result = WNetOpenEnum(myScope, myType, myUsage, pRsrc, out handle);

            // If the open fails, for example when there is no network, nothing is added and only
            // the buffer is released.
            if (result == ErrorCodes.NO_ERROR)
            {
                // The loop stops on ERROR_NO_MORE_ITEMS. Any other non-zero result leaves through
                // the break below.
                do
                {
                    //(二)Enumerate
                    result = WNetEnumResource(handle, ref lpcCount, sBuffer, ref ReadAmount);
                    
                    if(result==ErrorCodes.NO_ERROR)
                     {
                         // Each entry is read into a new NETRESOURCE object and then passed down
                         // as the parent, so after a recursive call returns its fields still
                         // describe this entry.
                         pRsrc = new NETRESOURCE();
                         // The ANSI string pointers are marshalled into managed strings. The entry
                         // therefore stays valid after the next WNetEnumResource call overwrites
                         // sBuffer.
                         Marshal.PtrToStructure(sBuffer,pRsrc); 
                         if (path.Equals(""))
                         {
                             // With displayType SERVER, a domain entry named WORKGROUP is stored
                             // as "WORKGROUP|RESOURCEDISPLAYTYPE_DOMAIN", because concatenation
                             // uses the enum name. Domains are listed here but are descended below
                             // only when displayType itself is DOMAIN.
                             if ((pRsrc.dwDisplayType == displayType) || (pRsrc.dwDisplayType == DisplayType.RESOURCEDISPLAYTYPE_DOMAIN))
                             {
                            //To add to the result found to query the list collection 
                                 DataList.Add(pRsrc.lpRemoteName+"|"+pRsrc.dwDisplayType);
                             }
                             // Recursion happens only for container entries of the requested
                             // display type. Non-containers have nothing to open.
                             if (((pRsrc.dwUsage & Usage.RESOURCEUSAGE_CONTAINER) == Usage.RESOURCEUSAGE_CONTAINER) && (pRsrc.dwDisplayType == displayType))
                             {
                                 EnumerateServers(pRsrc, displayType, path);
                             }
                                                
                         }
                         else
                         {
                             // In path mode, entries of the requested type are stored without a
                             // suffix and descended. bln marks this so the share check below is
                             // skipped for the same entry.
                             if (pRsrc.dwDisplayType == displayType)
                             {
                                 DataList.Add(pRsrc.lpRemoteName);
                                 EnumerateServers(pRsrc, displayType, path);
                                 bln = true;
                             }
                             if (!bln)
                             {
                                 // Shares that do not match displayType are tagged with the
                                 // "_share" suffix, which lets callers tell them apart from plain
                                 // names.
                                 if (pRsrc.dwDisplayType == DisplayType.RESOURCEDISPLAYTYPE_SHARE)
                                 {
                                     DataList.Add(pRsrc.lpRemoteName +"_share");
                                 }
                             }
                             else
                             { bln = false; }
                             // Descent is limited to entries whose remote name is a substring of
                             // path. For example, path "\\SRV\docs" contains "\\SRV", so that
                             // server is opened. The provider root is also always entered so the
                             // walk can reach the servers at all.
                             if ((path.IndexOf(pRsrc.lpRemoteName) >= 0) || (pRsrc.lpRemoteName == "Microsoft Windows Network"))
                             {
                                 EnumerateServers(pRsrc, displayType, path);
                             }
                         }
                 
                 
                     }
                      else if(result!=ErrorCodes.ERROR_NO_MORE_ITEMS)
                      {
                        break;
                      }
                  }
                while(result!=ErrorCodes.ERROR_NO_MORE_ITEMS);
                //Close an enumeration
                WNetCloseEnum(handle);
            }
            // The buffer is freed whether or not the open succeeded. Every recursion level
            // allocates and frees its own buffer.
            Marshal.FreeHGlobal(sBuffer);
        }
        //发ID队列,用来存放所查到的结果
        private ArrayList DataList = new ArrayList();

        /// <summary>
        /// All network access happens here, synchronously. After construction the object only
        /// replays DataList.
        /// </summary>
        public ServerEnumerator(DisplayType displayType, string kPath)
        {
            //自已實現，預設值
            NETRESOURCE pRsrc = new NETRESOURCE();
           EnumerateServers(pRsrc, displayType, kPath);

        }
      
        /// <summary>
        /// 實現IEnumerable的一个方法，返回枚举器
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Items are strings. In path mode, share names carry the "_share" suffix; in
            // empty-path mode, names may carry a "|" followed by a display type name.
            return (DataList.GetEnumerator());
        }

        public enum EnumType
        {
            RESOURCETYPE_ANY       = 0x00,
            RESOURCETYPE_DISK      = 0x01,
            RESOURCETYPE_PRINT     = 0x02
        }

        //指定枚舉範圍，RESOURCE_CONNECTED 1,RESOURCE_GLOBALNET 2, RESOURCE_REMEMBERED 3;
        public enum Scope
        {
            RESOURCE_CONNECTED = 1,//current connections
            RESOURCE_GLOBALNET = 2,//all resources on the network
            RESOURCE_REMEMBERED = 3//remembered (persistent) connections
        }

        //指定枚举使用方式 
        public enum DisplayType
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0,
            RESOURCEDISPLAYTYPE_DOMAIN = 1,
            RESOURCEDISPLAYTYPE_SERVER = 2,
            RESOURCEDISPLAYTYPE_SHARE = 3,
            RESOURCEDISPLAYTYPE_FILE = 4,
            RESOURCEDISPLAYTYPE_GROUP = 5,
            RESOURCEDISPLAYTYPE_NETWORK = 6,
            RESOURCEDISPLAYTYPE_ROOT = 7,
            RESOURCEDISPLAYTYPE_SHAREADMIN = 8,
            RESOURCEDISPLAYTYPE_DIRECTORY = 9,
            RESOURCEDISPLAYTYPE_TREE = 10,
            RESOURCEDISPLAYTYPE_NDSCONTAINER = 11
        }

        public enum Usage
        {
            RESOURCEUSAGE_CONNECTABLE = 0x00000001,  //resource is connectable
            RESOURCEUSAGE_CONTAINER = 0x00000002,    //resource is a container
            RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
            RESOURCEUSAGE_SIBLING = 0x00000008,
            RESOURCEUSAGE_ATTACHED = 0x00000010,    //must be explicitly attached

            /// <summary>
            /// 0x01 | 0x02 | 0x10 = 0x13. These are the connectable, container and attached flags;
            /// NOLOCALDEVICE and SIBLING are not included.
            /// </summary>
            RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED),


        }
        //error codes
        private enum ErrorCodes
        {
            NO_ERROR = 0x0000, // No error
            ERROR_NO_MORE_ITEMS = 0x0103, //259 //No more data is available
            ERROR_MORE_DATA = 0x00EA,  //234 //More data is available
            ERROR_INVALID_HANDLE = 0x0006,    //Specified handle was invalid
            ERROR_NO_NETWORK = 0x04C6,  //1222 //No network available
            ERROR_EXTENDED_ERROR = 0x04B8 //1208 //Extended error occured

        }

        /// <summary>
        /// Sequential layout keeps the field order of the native NETRESOURCE. As a class it is
        /// passed by reference to WNetOpenEnum, and PtrToStructure fills an existing instance.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {
            public Scope dwScope;
            //枚舉類型 EnumType ,RESOURCETYPE_ANY(All resources) = 0,RESOURCETYPE_DISK（Disk resources） = 1,RESOURCETYPE_PRINT（Print resources）= 2
            public EnumType dwType;
            public DisplayType dwDisplayType;
            //指定枚举使用方式
            public Usage dwUsage;
            //有关NETRESOURCE结构的成员，详细内容查阅MSDN
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }
    } 
    #endregion
    #endregion /本地

    #region 常量

    /// <summary>
    /// Fixed labels shared with the code that consumes the enumeration results.
    /// </summary>
    public class ConstString
    {
        public const string root = "root";
        public const string Desktop = "Desktop";
        public const string MyDocuments = "My Documents";
        public const string MyComputer = "My Computer";
        public const string MyNetWorkPlaces = "My Network Places";
        public const string EntireNetwork = "Entire Network";

        /// <summary>
        /// Same literal that EnumerateServers compares against to enter the provider root in path
        /// mode.
        /// </summary>
        public const string MsWinNetwork = "Microsoft Windows Network";
        public const string NetWorkNode = "Network Node";

        public const string None = "None";
        public const string NetNoneNode = "Net None";

        /// <summary>
        /// Matches the suffix EnumerateServers appends to share names.
        /// </summary>
        public const string _share = "_share";

    } 
    #endregion
}
