using System;
using System.IO;

// A temporary folder of songs: b.mp3, a.mp3, sub/c.MP3, and notes.txt, which is no song.
public sealed class SongFolder : IDisposable
{
    public readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public SongFolder()
    {
        Directory.CreateDirectory(In("sub"));
        foreach (string name in new[] { "b.mp3", "a.mp3", "sub/c.MP3", "notes.txt" })
            File.WriteAllText(In(name), "");
    }

    public string In(string name)
    {
        return Path.Combine(Root, name);
    }

    public void Dispose()
    {
        Directory.Delete(Root, true);
    }
}
