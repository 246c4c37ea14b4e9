// Stand-in for the ActiveX hosting that AxHost does on Windows and Mono's does not: it creates the
// control for the host's CLSID through COM (the ole32 stand-in), hands it to the AxHost as the object
// that GetOcx returns, runs the host's own AttachInterfaces, and advises an
// AxPlayListEventMulticaster on the control's connection point, as ConnectionPointCookie does on
// Windows. It does not call CreateSink: Mono's ConnectionPointCookie throws, even from its finalizer.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxPLAYLISTLib;
using PLAYLISTLib;

namespace Stubs
{
    public static class ActiveXHost
    {
        private const int CLSCTX_INPROC_SERVER = 1;
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [DllImport("ole32")]
        private static extern int CoCreateInstance(ref Guid clsid, IntPtr outer, int context, ref Guid iid, out IntPtr result);

        public static void Attach(AxPlayList host)
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            Guid clsid = (Guid)typeof(AxHost).GetField("clsid", hidden).GetValue(host), iid = IID_IUnknown;
            Marshal.ThrowExceptionForHR(CoCreateInstance(ref clsid, IntPtr.Zero, CLSCTX_INPROC_SERVER, ref iid, out IntPtr unknown));
            // Typed, so that Mono keeps a COM object: untyped, it hands back the managed control itself.
            typeof(AxHost).GetField("instance", hidden).SetValue(host, Marshal.GetTypedObjectForIUnknown(unknown, typeof(PlayListClass)));
            Marshal.Release(unknown);
            typeof(AxHost).GetMethod("AttachInterfaces", hidden).Invoke(host, null);

            Guid events = typeof(_DPlayListEvents).GUID;
            ((IConnectionPointContainer)host.GetOcx()).FindConnectionPoint(ref events, out IConnectionPoint connectionPoint);
            connectionPoint.Advise(new AxPlayListEventMulticaster(host), out int cookie);
        }
    }
}
