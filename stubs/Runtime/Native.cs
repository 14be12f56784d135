// Stand-in for the control processor's runtime library (not to be had): the native calls and
// structures that Functions makes. The time zone is this machine's; setting the clock or the time
// zone is only recorded here and never changes this machine.
using System;
using System.Runtime.InteropServices;
using System.Threading;

// Namespaces that the modules' using lines name and nothing else uses: a type each makes them exist.
namespace Amib.Threading { internal static class Namespace { } }
namespace Crestron.SimplSharp { internal static class Namespace { } }
namespace Crestron.SimplSharp.CrestronIO { internal static class Namespace { } }
namespace Crestron.SimplSharpPro { internal static class Namespace { } }
namespace Crestron.SimplSharpPro.CrestronSockets { internal static class Namespace { } }
namespace Crestron.SimplSharpPro.CrestronThread { internal static class Namespace { } }
namespace Crestron.SimplSharpPro.DeviceSupport { internal static class Namespace { } }
namespace Crestron.SimplSharpPro.Diagnostics { internal static class Namespace { } }
namespace Crestron.SimplSharpPro.EthernetCommunication { internal static class Namespace { } }
namespace Crestron.Logos.SplusLibrary.File { internal static class Namespace { } }
namespace Crestron.Logos.SplusLibrary.SIMPLSharpReplacement { internal static class Namespace { } }
namespace Crestron.Logos.SplusLibrary.SimplSharpCustom { internal static class Namespace { } }
namespace SplusLibrary { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.CrestronIO { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.UpdateManagerClasses { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.AnalogInputFunctions { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.AnalogOutputFunctions { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.DigitalInputFunctions { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.DigitalOutputFunctions { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.StringInputFunctions { internal static class Namespace { } }
namespace Crestron.Logos.SplusObjects.StringOutputFunctions { internal static class Namespace { } }

namespace NativeInterop
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
    }

    public struct TimeZoneInformation
    {
        public int bias, standardBias, daylightBias;
        public string standardName, daylightName;
        public SYSTEMTIME standardDate, daylightDate;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct REGTZI
    {
        public int Bias, StandardBias, DaylightBias;
        public SYSTEMTIME StandardDate, DaylightDate;
    }

    public static class CoreDLL
    {
        /// <summary>What SetLocalTime and SetTimeZoneInformation were last given.</summary>
        public static SYSTEMTIME? ClockSet;
        public static TimeZoneInformation? TimeZoneSet;

        public static int GetCurrentThreadPriority() => 153;
        public static void SetCurrentThreadPriority(int priority) => Thread.Yield();

        /// <summary>This machine's zone: 0 without daylight saving, 1 standard time, 2 daylight time.</summary>
        public static int GetTimeZoneInformation(out TimeZoneInformation tzi)
        {
            TimeZoneInfo z = TimeZoneInfo.Local;
            DateTime now = DateTime.Now;
            tzi = new TimeZoneInformation
            {
                bias = -(int)z.BaseUtcOffset.TotalMinutes,
                daylightBias = -(int)(z.GetUtcOffset(now) - z.BaseUtcOffset).TotalMinutes,
                standardName = z.StandardName,
                daylightName = z.DaylightName,
            };
            if (!z.SupportsDaylightSavingTime) return 0;
            if (!z.IsDaylightSavingTime(now)) { tzi.daylightBias = -60; return 1; }
            return 2;
        }
        public static void GetLocalTime(ref SYSTEMTIME st)
        {
            DateTime n = DateTime.Now;
            st = new SYSTEMTIME { wYear = (ushort)n.Year, wMonth = (ushort)n.Month, wDayOfWeek = (ushort)n.DayOfWeek, wDay = (ushort)n.Day, wHour = (ushort)n.Hour, wMinute = (ushort)n.Minute, wSecond = (ushort)n.Second, wMilliseconds = (ushort)n.Millisecond };
        }
        public static int SetLocalTime(ref SYSTEMTIME st) { ClockSet = st; return 1; }
        public static void SetTimeZoneInformation(ref TimeZoneInformation tz) => TimeZoneSet = tz;
    }
}

namespace Crestron.Logos.SplusObjects
{
    /// <summary>A file's directory entry: time and date packed as in FAT, attribute bits, size.</summary>
    public struct FILE_INFO
    {
        public string Name;
        public ushort iTime, iDate, iAttributes;
        public long lSize;
    }
}
