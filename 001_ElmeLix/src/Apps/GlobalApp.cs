using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 장치 이벤트
    /// </summary>
    public enum DeviceEventBroadcast : ushort
    {
        /// <summary>
        /// Device broadcast codes as the system sends them with a device change message; the values
        /// must not be renumbered.
        /// </summary>
        DBT_DEVICEARRIVAL = 0x8000,
        DBT_DEVICEQUERYREMOVE = 0x8001,
        DBT_DEVICEQUERYREMOVEFAILED = 0x8002, 
        DBT_DEVICEREMOVEPENDING = 0x8003, 
        DBT_DEVICEREMOVECOMPLETE = 0x8004, 
        DBT_SPECIFIC = 0x8005, 
        DBT_CUSTOMEVENT = 0x8006, 
    }

    /// <summary>
    /// 사용가능 한 장치의 종류
    /// </summary>
    public enum DeviceType : uint
    {
        /// <summary>
        /// Starts at 0 and counts up in declaration order, so inserting a member in the middle
        /// shifts every value after it.
        /// </summary>
        OEM = 0,
        DeviceNode,
        Volume,
        Port,
        Net
    }

    /// <summary>
    /// 저장장치로 캐스팅하기 위한 파라메터의 플레그
    /// </summary>
    public enum VolumeFlags : ushort
    {
        /// <summary>
        /// Implicit values 0, 1 and 2 in declaration order; reordering changes what each flag
        /// stands for.
        /// </summary>
        USB,
        Media,
        Net,
    }

    /// <summary>
    /// Hw 스펙
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LUID
    {
        public int LowPart;
        public int HighPart;
    }

    /// <summary>
    /// Hw 스펙
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LUID_AND_ATTRIBUTES
    {
        /// <summary>
        /// Embedded by value, so this struct is 12 bytes laid out in sequence.
        /// </summary>
        public LUID pLuid;
        public Int32 Attributes;
    }

    /// <summary>
    /// PC제어
    /// </summary>
    public enum RestartOptions
    {
        /// <summary>
        /// Do Nothing
        /// </summary>
        [Description("Do Nothing")]
        DoNothing = -9,
        /// <summary>
        /// Log off
        /// </summary>
        [Description("Log off")]
        LogOff = unchecked((int)0x00000000),

        /// <summary>
        /// Power Off
        /// </summary>
        [Description("Power Off")]
        PowerOff = unchecked((int)0x00000008),

        /// <summary>
        /// Reboot
        /// </summary>
        [Description("Reboot")]
        Reboot = unchecked((int)0x00000002),

        /// <summary>
        /// Shut down
        /// </summary>
        [Description("Shut Down")]
        ShutDown = unchecked((int)0x00000001),

        /// <summary>
        /// Suspend
        /// </summary>
        [Description("Suspend")]
        Suspend = -1,

        /// <summary>
        /// Hibernate
        /// </summary>
        [Description("Hibernate")]
        Hibernate = -2
    }

    /// <summary>
    /// Hw 스펙
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TOKEN_PRIVILEGES
    {
        public int PrivilegeCount;
        /// <summary>
        /// Holds a single entry, so PrivilegeCount is expected to be 1.
        /// </summary>
        public LUID_AND_ATTRIBUTES Privileges;
    }
}
