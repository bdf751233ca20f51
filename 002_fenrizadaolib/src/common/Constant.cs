/*
 * Process-wide settings held in static members of a class that cannot be instantiated: fixed
 * constants, paths derived once from the application base directory and from assembly attributes,
 * and mutable values, some as public fields and some as get/set properties over private static
 * fields. The readonly values are computed in field order when the class is first touched. The
 * settable ones keep their defaults until a caller assigns them.
 */
namespace ElmeLix.Common
{
    public sealed class Constant
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so everything is
        /// reached through the type itself.
        /// </summary>
        private Constant() { }

        public static bool Is64BitOS = false;

        public static int LocalLang = 0;

        /// <summary>
        /// Constants are copied into each assembly that uses them at compile time, so changing one
        /// here reaches that assembly only after it is rebuilt.
        /// </summary>
        public const bool IsPackage = true;

        /// <summary>
        /// Read once at type initialization from the attributes of the assembly that contains
        /// AssemblyMgr; an absent attribute gives an empty string.
        /// </summary>
        public static readonly string CompanyName = fenriza.daolib.core.AssemblyMgr.AssemblyCompany;
        public static readonly string AppName = fenriza.daolib.core.AssemblyMgr.AssemblyProduct;
        public static readonly string AppFile = fenriza.daolib.core.AssemblyMgr.AssemblyProduct + "exe";
        public static string AppVersion = "2015-04-10";

        /// <summary>
        /// Trailing '/' or '\' is stripped, so a base directory C:\App\ becomes C:\App, and the
        /// folders below resolve to C:\App\DB and C:\App\Output.
        /// </summary>
        public static readonly string AppPath = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        public static readonly string DBFolder = System.IO.Path.Combine(AppPath, "DB");
        public static readonly string OutputFolder = System.IO.Path.Combine(AppPath, "Output");

        public static string Provider = "";
        /// <summary>
        /// Null until assigned through DataSource, unlike Provider, which starts as an empty
        /// string.
        /// </summary>
        private static string sDataSource;

        public const string AdminDB = "Sicasmaster";

        /// <summary>
        /// Level values ascend 1, 3, 5, 10, while the base level and base coin both start at 0.
        /// </summary>
        public static readonly int LevelUser = 1;
        public static readonly int LevelUserS = 3;
        public static readonly int LevelAdmin = 5;
        public static readonly int LevelAdminS = 10;

        public static readonly int BaseUserLevel = 0;
        public static readonly int BaseUserCoin = 0;

        public const string AdminID = "root";
        public const string AdminPwd = "<admin-password>";

        public const string ImageColumnType = "image";
        /// <summary>
        /// Character code 0x23, the '#' sign.
        /// </summary>
        public const char Delimiter = (char)0x23;

        public const int CoinDecreMultiplier = 1;

        private const string sDrainMapFolder = @"C:\Program Files\DrainMap\";
        private const string sDrainMapPath = @"C:\Program Files\DrainMap\DrainMap.exe";

        public static string DataSource
        {
            get
            {
                return sDataSource;
            }
            set
            {
                sDataSource = value;
            }
        }

        /// <summary>
        /// ProjectMgr.GetItem connects to this address with DBServerPort, so assigning ServerIP at
        /// run time changes the server it queries, while the const DBServerIP stays fixed.
        /// </summary>
        private static string sServerIP = "203.0.113.10";

        public static string ServerIP
        {
            get
            {
                return sServerIP;
            }
            set
            {
                sServerIP = value;
            }
        }

        public const int ServerPort = 2010;

        public const string DBServerIP = "203.0.113.10";
        public const string DBServerPort = "3306";
        public const int FilePort = 2011;

        public const int TimeOutConn = 5000;
        public const int TimeOutCheck = 1000;

        public const string ServerURL = "http://www.portal.example/";

        public const string ServerIPInfoURL = "http://www.infohost.example/sicas/serverip.dat";

        public const string NoticeURL = "http://www.portal.example/popup/popup.html";

        /// <summary>
        /// Defaults for the switches below: ShowBiz on; ShowGroup, AutoUpdate and AutoSave off;
        /// RefreshCoin 60.
        /// </summary>
        private static bool bShowBiz = true;

        public static bool ShowBiz
        {
            get
            {
                return bShowBiz;
            }
            set
            {
                bShowBiz = value;
            }
        }

        private static bool bShowGroup = false;

        public static bool ShowGroup
        {
            get
            {
                return bShowGroup;
            }
            set
            {
                bShowGroup = value;
            }
        }

        private static bool bAutoUpdate = false;

        public static bool AutoUpdate
        {
            get
            {
                return bAutoUpdate;
            }
            set
            {
                bAutoUpdate = value;
            }
        }

        private static int nRefreshCoin = 60;

        public static int RefreshCoin
        {
            get
            {
                return nRefreshCoin;
            }
            set
            {
                nRefreshCoin = value;
            }
        }

        private static bool bAutoSave = false;

        public static bool AutoSave
        {
            get
            {
                return bAutoSave;
            }
            set
            {
                bAutoSave = value;
            }
        }
    }
}
