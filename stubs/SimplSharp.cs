// Stand-in for the control processor's SIMPL# runtime: the synchronisation classes the modules
// wrap, with .NET's own event and mutex behind them, and the namespaces the modules import but
// use nothing from.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection { }

    public class CEvent
    {
        readonly AutoResetEvent signal = new AutoResetEvent(false);

        public void Close() { signal.Close(); }

        public bool Reset() { return signal.Reset(); }

        public bool Set() { return signal.Set(); }

        public bool Wait(int timeOutInMs) { return signal.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() { mutex.Close(); }

        public void ReleaseMutex() { mutex.ReleaseMutex(); }

        public bool WaitForMutex() { return mutex.WaitOne(); }
    }

    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }
}

namespace Crestron.SimplSharp.CrestronIO { }
namespace Crestron.SimplSharp.CrestronXml { }
namespace Crestron.SimplSharp.CrestronXmlLinq { }
namespace Crestron.SimplSharp.CrestronSockets { }
namespace Crestron.SimplSharpPro { }
namespace Crestron.SimplSharpPro.CrestronThread { }
namespace Crestron.SimplSharpPro.Diagnostics { }
namespace Crestron.SimplSharpPro.DeviceSupport { }
namespace Crestron.Logos.SplusObjects.DebuggingWorkarounds { }
namespace Amib.Threading { }
namespace HttpServer { }
