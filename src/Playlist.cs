/*
 * The music tracks a scene plays, by name, in order and over again from the first after the last.
 */
public class Playlist
{
    private readonly string[] tracks;

    private int nextIndex;

    public Playlist(string[] tracks)
    {
        this.tracks = tracks;
    }

    public bool IsEmpty
    {
        get { return tracks.Length == 0; }
    }

    public string GetNextTrack()
    {
        string track = tracks[nextIndex];
        nextIndex = (nextIndex + 1) % tracks.Length;
        return track;
    }
}
