/*
 * Tests the AxPlayList wrapper against the control that PlayListControl.Register makes available.
 * Each test gets its own SongFolder and its own unattached wrapper, and the constructor runs
 * Register before any test body. Tests that call the control first attach the wrapper through
 * ActiveXHost.Attach. They then check search counts, how the selection moves, the Save/Load return
 * values, the external window's form and how events reach handlers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxPLAYLISTLib;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AxPlayListTests : IDisposable
{
    /// <summary>
    /// The folder is expected to hold three files that an "mp3" search finds, listed with a.mp3
    /// first and b.mp3 second; Dispose disposes it after each test.
    /// </summary>
    private readonly SongFolder folder = new SongFolder();
    private readonly AxPlayList playList = new AxPlayList();

    public AxPlayListTests()
    {
        PlayListControl.Register();
    }

    public void Dispose()
    {
        folder.Dispose();
    }

    [Fact]
    public void CallBeforeAttachThrows()
    {
        // No Attach call precedes this, so even a read-only call throws.
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => playList.GetNumberOfSongs());
    }

    [Fact]
    public void SearchCountsTheSongsItAdds()
    {
        ActiveXHost.Attach(playList);
        Assert.Equal(3, playList.SearchForSongs("mp3", folder.Root));
        Assert.Equal(3, playList.GetNumberOfSongs());
    }

    [Fact]
    public void SelectionMovesThroughTheList()
    {
        ActiveXHost.Attach(playList);
        playList.SearchForSongs("mp3", folder.Root);
        playList.SelectFirstSong();
        Assert.Equal(folder.In("a.mp3"), playList.GetCurrentSong());
        // Each step returns the new index: from 0, next gives 1, then previous gives 0.
        Assert.Equal(1, playList.SelectNextSong());
        Assert.Equal(0, playList.SelectPreviousSong());
        // Stepping back from index 0 returns -1, yet the title read next is still "a", so the
        // selection stays on the first song.
        Assert.Equal(-1, playList.SelectPreviousSong());
        // The title is the file name without folder or extension, "a" for a.mp3.
        Assert.Equal("a", playList.GetCurrentSongTitle());
        playList.SelectRandomSong();
        // With three songs a random pick must land on an index from 0 to 2.
        Assert.InRange(playList.GetCurrentSongIndex(), 0, 2);
    }

    [Fact]
    public void SaveAndLoadReportWhetherTheFileWasWrittenOrRead()
    {
        ActiveXHost.Attach(playList);
        playList.SearchForSongs("mp3", folder.Root);
        Assert.True(playList.Save(folder.In("list.txt")));
        // Saving into a folder that does not exist returns false instead of throwing.
        Assert.False(playList.Save(folder.In("missing/list.txt")));
        playList.ClearList();
        Assert.Equal(0, playList.GetNumberOfSongs());
        // A missing file makes Load return false; the list stays empty for the Load that follows.
        Assert.False(playList.Load(folder.In("missing.txt")));
        Assert.True(playList.Load(folder.In("list.txt")));
        Assert.Equal(3, playList.GetNumberOfSongs());
    }

    [Fact]
    public void ExternalWindowShowsTheListInItsColours()
    {
        ActiveXHost.Attach(playList);
        playList.SetBkColor(0, 0, 128);
        playList.SetTextColor(255, 255, 0);
        playList.SetTextBkColor(0, 90, 0);
        playList.UseExternalWindow("Songs", 320);
        // Single finds the one open form whose caption is the title passed to UseExternalWindow,
        // and fails if there is none or more than one.
        Form window = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Songs");
        Assert.True(window.Visible);
        Assert.Equal(320, window.Width);
        // The colour set by SetBkColor(0, 0, 128) appears unchanged as the form's BackColor.
        Assert.Equal(Color.FromArgb(0, 0, 128), window.BackColor);
        playList.CloseExternalWindow();
        // Closing removes the form from OpenForms, not just hides it.
        Assert.DoesNotContain(window, Application.OpenForms.Cast<Form>());
    }

    [Fact]
    public void SelectionChangedReachesTheHandlersWithTheWrapperAsSender()
    {
        ActiveXHost.Attach(playList);
        object sender = null;
        int removedHeard = 0;
        // This handler is added and then removed before any selection, so its counter must stay 0.
        EventHandler removed = (s, e) => removedHeard++;
        playList.OnSelectionChanged += (s, e) => sender = s;
        playList.OnSelectionChanged += removed;
        playList.OnSelectionChanged -= removed;
        playList.SearchForSongs("mp3", folder.Root);
        playList.SelectFirstSong();
        // The sender handed to handlers is the AxPlayList wrapper itself.
        Assert.Same(playList, sender);
        Assert.Equal(0, removedHeard);
    }
}
