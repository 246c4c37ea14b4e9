using System.Windows.Forms;
using AxPLAYLISTLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AxPlayListTests
{
    [Fact]
    public void CallBeforeAttachThrows()
    {
        var playList = new AxPlayList();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => playList.GetNumberOfSongs());
    }
}
