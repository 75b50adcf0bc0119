/// <summary>
/// Declares on and off states for both sound effects and music.
/// </summary>
public enum soundButtonType
    {
        FX_ON,
        FX_OFF,
        MUSIC_ON,
        MUSIC_OFF,
    }
