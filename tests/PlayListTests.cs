/*
 * Tests the PlayList COM class directly rather than through the AxPlayList wrapper. The
 * constructor must run Register before creating the object, and each test gets a fresh SongFolder
 * that Dispose removes. One test sends a full round of calls through COM. The others check the
 * provider from ComEvents.Hookup: how often handlers run after duplicate adds and removes, that a
 * handler added after the last remove is reached again, and that disposing the provider stops
 * every handler.
 */
using System;
using System.Runtime.InteropServices;
using PLAYLISTLib;
using Stubs;
using Xunit;

public class PlayListTests : IDisposable
{
    private readonly SongFolder folder = new SongFolder();
    private readonly PlayList playList;

    public PlayListTests()
    {
        PlayListControl.Register();
        // The object is created only after Register.
        playList = new PlayList();
    }

    public void Dispose()
    {
        folder.Dispose();
    }

    [Fact]
    public void CallsReachTheControlThroughCom()
    {
        // IsComObject confirms that calls go through a COM wrapper and not a plain managed object.
        Assert.True(Marshal.IsComObject(playList));
        Assert.Equal(3, playList.SearchForSongs("mp3", folder.Root));
        playList.SelectFirstSong();
        Assert.Equal(1, playList.SelectNextSong());
        Assert.Equal(folder.In("b.mp3"), playList.GetCurrentSong());
        Assert.Equal("b", playList.GetCurrentSongTitle());
        Assert.True(playList.Save(folder.In("list.txt")));
        playList.ClearList();
        Assert.True(playList.Load(folder.In("list.txt")));
        Assert.Equal(3, playList.GetNumberOfSongs());
    }

    [Fact]
    public void ProviderAdvisesOneSinkPerHandlerAndConnectsAgainAfterTheLastRemove()
    {
        var events = ComEvents.Hookup<_DPlayListEvents_Event>(playList);
        int first = 0, second = 0;
        _DPlayListEvents_OnSelectionChangedEventHandler hearFirst = () => first++, hearSecond = () => second++;
        playList.SearchForSongs("mp3", folder.Root);
        events.OnSelectionChanged += hearFirst;
        events.OnSelectionChanged += hearFirst;
        events.OnSelectionChanged += hearSecond;
        playList.SelectFirstSong();
        // hearFirst was added twice, so one selection runs it twice and hearSecond once: (2, 1).
        Assert.Equal((2, 1), (first, second));

        // Removing hearFirst once leaves one copy, so the next selection adds 1 to each: (3, 2).
        events.OnSelectionChanged -= hearFirst;
        playList.SelectNextSong();
        Assert.Equal((3, 2), (first, second));

        events.OnSelectionChanged -= hearFirst;
        events.OnSelectionChanged -= hearSecond;
        // With every handler removed, the selection reaches none and the counts stay (3, 2).
        playList.SelectNextSong();
        Assert.Equal((3, 2), (first, second));

        // Adding a handler after the last remove connects again, so only hearSecond moves: (3, 3).
        events.OnSelectionChanged += hearSecond;
        playList.SelectPreviousSong();
        Assert.Equal((3, 3), (first, second));
    }

    [Fact]
    public void DisposedProviderLeavesNoHandlerAdvised()
    {
        var events = ComEvents.Hookup<_DPlayListEvents_Event>(playList);
        int heard = 0;
        events.OnSelectionChanged += () => heard++;
        events.OnSelectionChanged += () => heard++;
        playList.SearchForSongs("mp3", folder.Root);
        ((IDisposable)events).Dispose();
        playList.SelectFirstSong();
        Assert.Equal(0, heard);
    }
}
