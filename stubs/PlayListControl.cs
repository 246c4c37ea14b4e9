// Replacement of the PlayList ActiveX control, a native Windows OCX that can't be had here: a
// managed control that implements _DPlayList and IConnectionPointContainer. Register() registers it
// for PlayListClass's CLSID with the ole32 stand-in (ole32.c), as installing the control does on
// Windows; from then on COM creates it for `new PlayList()`.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using PLAYLISTLib;

namespace Stubs
{
    [ClassInterface(ClassInterfaceType.None)]
    public class PlayListControl : _DPlayList, IConnectionPointContainer
    {
        private delegate IntPtr Creator();

        private static readonly Creator creator = Create;
        private static readonly Random random = new Random();

        [DllImport("ole32")]
        private static extern int RegisterClassCreator(ref Guid clsid, Creator create);

        [DllImport("ole32")]
        private static extern IntPtr ForwardConnectionPoint(IntPtr inner);

        private readonly List<string> songs = new List<string>();
        private readonly ConnectionPoint connectionPoint = new ConnectionPoint();
        private int index = -1;
        private Color background = SystemColors.Window, text = SystemColors.WindowText, textBackground = SystemColors.Window;
        private Form window;
        // The forwarder's RCW, which every caller gets. Held here while the control lives: Mono
        // finalizes an RCW that nothing live holds before the objects that hold it, and a call on it
        // after that (the event provider's finalizer unadvises through it) aborts the process. The
        // forwarder calls connectionPoint, which this control keeps alive.
        private IConnectionPoint forwardedPoint;

        public static void Register()
        {
            Guid clsid = typeof(PlayListClass).GUID;
            Marshal.ThrowExceptionForHR(RegisterClassCreator(ref clsid, creator));
        }

        // The control's COM identity. Mono frees a managed object's COM interfaces when it finalizes
        // the object, and at shutdown or unload it finalizes everything in no set order, so an RCW
        // would then release freed memory: the control is not finalized, and its interfaces stay.
        private static IntPtr Create()
        {
            var control = new PlayListControl();
            IntPtr unknown = Marshal.GetIUnknownForObject(control);
            GC.SuppressFinalize(control);
            return unknown;
        }

        public short SearchForSongs(string fileExtension, string startingDir)
        {
            if (!Directory.Exists(startingDir))
                return 0;
            List<string> found = Directory.GetFiles(startingDir, "*", SearchOption.AllDirectories)
                .Where(file => string.Equals(Path.GetExtension(file).TrimStart('.'), fileExtension.TrimStart('.'), StringComparison.OrdinalIgnoreCase))
                .OrderBy(file => file, StringComparer.Ordinal).ToList();
            songs.AddRange(found);
            Repaint();
            return (short)found.Count;
        }

        public void SelectFirstSong()
        {
            if (songs.Count > 0)
                Select(0);
        }

        public int SelectNextSong()
        {
            return index + 1 < songs.Count ? Select(index + 1) : -1;
        }

        public int SelectPreviousSong()
        {
            return index > 0 ? Select(index - 1) : -1;
        }

        public void SelectRandomSong()
        {
            if (songs.Count > 0)
                Select(random.Next(songs.Count));
        }

        public string GetCurrentSong()
        {
            return index < 0 ? "" : songs[index];
        }

        public string GetCurrentSongTitle()
        {
            return Path.GetFileNameWithoutExtension(GetCurrentSong());
        }

        public short GetCurrentSongIndex()
        {
            return (short)index;
        }

        public short GetNumberOfSongs()
        {
            return (short)songs.Count;
        }

        public void ClearList()
        {
            songs.Clear();
            if (index < 0)
                Repaint();
            else
                Select(-1);
        }

        public bool Save(string path)
        {
            try
            {
                File.WriteAllLines(path, songs);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Load(string path)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception)
            {
                return false;
            }
            ClearList();
            songs.AddRange(lines.Where(line => line.Length > 0));
            Repaint();
            return true;
        }

        public void SetBkColor(short red, short green, short blue)
        {
            background = ToColor(red, green, blue);
            Repaint();
        }

        public void SetTextColor(short red, short green, short blue)
        {
            text = ToColor(red, green, blue);
            Repaint();
        }

        public void SetTextBkColor(short red, short green, short blue)
        {
            textBackground = ToColor(red, green, blue);
            Repaint();
        }

        public void UseExternalWindow(string title, short width)
        {
            CloseExternalWindow();
            window = new Form { Text = title, Width = width, Height = 400 };
            window.Paint += PaintList;
            Repaint();
            window.Show();
        }

        public void CloseExternalWindow()
        {
            if (window != null)
                window.Close();
            window = null;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DPlayListEvents).GUID)
                Marshal.ThrowExceptionForHR(unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
            if (forwardedPoint == null)
            {
                IntPtr inner = Marshal.GetComInterfaceForObject(connectionPoint, typeof(IConnectionPoint));
                IntPtr forwarder = ForwardConnectionPoint(inner);
                Marshal.Release(inner);
                forwardedPoint = (IConnectionPoint)Marshal.GetObjectForIUnknown(forwarder);
                Marshal.Release(forwarder);
            }
            ppCP = forwardedPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private int Select(int newIndex)
        {
            index = newIndex;
            Repaint();
            connectionPoint.Notify();
            return newIndex;
        }

        private void Repaint()
        {
            if (window == null)
                return;
            window.BackColor = background;
            window.Invalidate();
        }

        // One title a line, the selected one in inverted colours.
        private void PaintList(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < songs.Count; i++)
            {
                string title = Path.GetFileNameWithoutExtension(songs[i]);
                var bounds = new Rectangle(new Point(0, i * window.Font.Height), TextRenderer.MeasureText(title, window.Font));
                using (var back = new SolidBrush(i == index ? text : textBackground))
                    e.Graphics.FillRectangle(back, bounds);
                TextRenderer.DrawText(e.Graphics, title, window.Font, bounds.Location, i == index ? textBackground : text);
            }
        }

        private static Color ToColor(short red, short green, short blue)
        {
            return Color.FromArgb(Clamp(red), Clamp(green), Clamp(blue));
        }

        private static int Clamp(short value)
        {
            return Math.Max(0, Math.Min(255, (int)value));
        }

        // The connection point for _DPlayListEvents: cookies 1, 2, …; each selection change reaches
        // every advised sink.
        private sealed class ConnectionPoint : IConnectionPoint
        {
            private readonly Dictionary<int, _DPlayListEvents> sinks = new Dictionary<int, _DPlayListEvents>();
            private int nextCookie = 1;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = nextCookie++;
                sinks.Add(pdwCookie, (_DPlayListEvents)pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                sinks.Remove(dwCookie);
            }

            public void Notify()
            {
                foreach (_DPlayListEvents sink in sinks.Values.ToList())
                    sink.OnSelectionChanged();
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
