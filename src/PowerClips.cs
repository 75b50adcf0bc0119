/// <summary>
/// Indexes into RPlayer.source5clips.
/// </summary>
public enum PowerClips
{
	ScoreMinus
}
