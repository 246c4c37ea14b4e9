// Uses AxPlayList, then PlayList, against the replacement control in stubs/, printing what each
// call returns. Usage: Example.exe MUSIC_FOLDER EXTENSION PLAYLIST_PATH
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using AxPLAYLISTLib;
using PLAYLISTLib;
using Stubs;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        // Exactly three arguments are required; otherwise usage goes to standard error and the
        // exit code is 2.
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: Example.exe MUSIC_FOLDER EXTENSION PLAYLIST_PATH");
            return 2;
        }
        string folder = args[0], extension = args[1], playListPath = args[2];
        // Register runs before the wrapper or the PlayList object below is created, the same order
        // both test classes keep.
        PlayListControl.Register();

        var axPlayList = new AxPlayList();
        try
        {
            // The wrapper is not attached yet, so this call throws and the catch prints only the
            // exception's type name.
            axPlayList.GetNumberOfSongs();
        }
        catch (AxHost.InvalidActiveXStateException e)
        {
            Console.WriteLine("Before it is attached: " + e.GetType().Name);
        }
        // Calls on axPlayList work only after Attach, so the handler and every call below come
        // after it.
        ActiveXHost.Attach(axPlayList);
        // The handler reads the index and title back from the wrapper, so it prints the selection
        // as it stands when the event fires.
        axPlayList.OnSelectionChanged += (sender, e) =>
            Console.WriteLine("  OnSelectionChanged: {0} {1}", axPlayList.GetCurrentSongIndex(), axPlayList.GetCurrentSongTitle());
        Console.WriteLine("SearchForSongs: " + axPlayList.SearchForSongs(extension, folder));
        axPlayList.SelectFirstSong();
        Console.WriteLine("SelectFirstSong: " + axPlayList.GetCurrentSong());
        // Arguments are evaluated left to right, so GetCurrentSong reads the selection after
        // SelectNextSong has moved it.
        Console.WriteLine("SelectNextSong: {0} {1}", axPlayList.SelectNextSong(), axPlayList.GetCurrentSong());
        Console.WriteLine("SelectPreviousSong: {0} {1}", axPlayList.SelectPreviousSong(), axPlayList.GetCurrentSong());
        axPlayList.SelectRandomSong();
        Console.WriteLine("SelectRandomSong: {0} {1}", axPlayList.GetCurrentSongIndex(), axPlayList.GetCurrentSong());

        // Each colour is given as red, green and blue components from 0 to 255.
        axPlayList.SetBkColor(0, 0, 128);
        axPlayList.SetTextColor(255, 255, 0);
        axPlayList.SetTextBkColor(0, 90, 0);
        axPlayList.UseExternalWindow("PlayList", 320);
        Console.WriteLine("UseExternalWindow: open for 3 seconds");
        // Keeps the window up for about three seconds, calling DoEvents every 20 ms so its
        // messages are handled on this STA thread.
        for (Stopwatch open = Stopwatch.StartNew(); open.Elapsed.TotalSeconds < 3; Thread.Sleep(20))
            Application.DoEvents();
        axPlayList.CloseExternalWindow();

        Console.WriteLine("Save: " + axPlayList.Save(playListPath));
        // Clearing between Save and Load makes the count printed after Load come only from the
        // file.
        axPlayList.ClearList();
        Console.WriteLine("ClearList: {0} songs", axPlayList.GetNumberOfSongs());
        Console.WriteLine("Load: {0}, {1} songs", axPlayList.Load(playListPath), axPlayList.GetNumberOfSongs());

        Console.WriteLine("Through new PlayList():");
        PlayList playList = new PlayList();
        // Hookup gives an event provider for the COM object; disposing it before returning leaves
        // no handler advised on it.
        var events = ComEvents.Hookup<_DPlayListEvents_Event>(playList);
        events.OnSelectionChanged += () =>
            Console.WriteLine("  OnSelectionChanged: {0} {1}", playList.GetCurrentSongIndex(), playList.GetCurrentSongTitle());
        Console.WriteLine("SearchForSongs: " + playList.SearchForSongs(extension, folder));
        // This selection goes through COM, and its event reaches the handler above through the
        // provider.
        playList.SelectFirstSong();
        ((IDisposable)events).Dispose();
        return 0;
    }
}
