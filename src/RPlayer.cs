/*
 * Plays background music on one source and effects on four others, each effect source with its own
 * clip list, and other code reaches it through the static obj set in Awake. Awake turns the saved
 * music and sound settings into the two mute flags before it may start the music, since PlayBgM
 * reads ismutemusic. The Enable and Disable methods change a flag together with its sources, and
 * each Play method checks that flag before it plays.
 */
using UnityEngine;

public class RPlayer : MonoBehaviour
{
    public AudioSource MUSICSOURCE;
    public AudioSource SOUNDSOURCE;
    public AudioSource SOURCE3;
    public AudioSource SOURCE4;
    public AudioSource SOURCE5;

    public AudioClip bg_music_clip;

    public bool PlayMusicDefault = true;
    public bool PlayMusicLoop = true;

    /// <summary>
    /// Each array is indexed by the clipindex of its Play method, and an index at or past the end
    /// plays nothing.
    /// </summary>
    public AudioClip[] soundclips = new AudioClip[] { };
    public AudioClip[] source3clips = new AudioClip[] { };
    public AudioClip[] source4clips = new AudioClip[] { };
    public AudioClip[] source5clips = new AudioClip[] { };

    public bool ismutemusic;
    public bool ismutesound;

    public static RPlayer obj;
    void Awake()
    {
        obj = this;
        SETTINGUTILS.GetSaved_MusicStatus();
        ismutemusic = !SETTINGUTILS.music;
        SETTINGUTILS.GetSaved_SoundStatus();
        ismutesound = !SETTINGUTILS.sound;

        if (PlayMusicDefault)
        {
            PlayBgM(PlayMusicLoop);
        }
    }
    /// <summary>
    /// Turns the four effect sources back on and unmutes them, leaving the music source as it is.
    /// </summary>
    public void EnableSounds()
    {
        ismutesound = false;
        SOUNDSOURCE.enabled = true;
        SOURCE3.enabled = true;
        SOURCE4.enabled = true;
        SOURCE5.enabled = true;
        SOUNDSOURCE.mute = false;
        SOURCE3.mute = false;
        SOURCE4.mute = false;
        SOURCE5.mute = false;

    }
    public void DisableSounds()
    {
        ismutesound = true;
        SOUNDSOURCE.enabled = false;
        SOURCE3.enabled = false;
        SOURCE4.enabled = false;
        SOURCE5.enabled = false;
        SOUNDSOURCE.mute = true;
        SOURCE3.mute = true;
        SOURCE4.mute = true;
        SOURCE5.mute = true;

    }
    /// <summary>
    /// The flag is cleared before PlayBgM because PlayBgM does nothing while ismutemusic is true,
    /// and the music always restarts looping here.
    /// </summary>
    public void EnableMusic()
    {
        MUSICSOURCE.enabled = true;
        MUSICSOURCE.mute = false;
        ismutemusic = false;
        PlayBgM(true);
    }

    public void DisableMusic()
    {
        ismutemusic = true;
        MUSICSOURCE.enabled = false;
        MUSICSOURCE.mute = true;
    }
    public void PlayBgM(bool sloop)
    {
        if (!ismutemusic)
        {
            MUSICSOURCE.clip = bg_music_clip;
            MUSICSOURCE.loop = sloop;
            MUSICSOURCE.GetComponent<AudioSource>().Play();
        }
    }
    public void StopBgM()
    {
        if (!ismutemusic)
        {
            MUSICSOURCE.Stop();
        }
    }
    /// <summary>
    /// Starts on SOUNDSOURCE at once at the given volume, and starting a clip replaces whatever
    /// that source was playing.
    /// </summary>
    public void PlayClip(int clipindex, ulong delayy, float vol = 1)
    {
        if (clipindex >= soundclips.Length)
        {
            return;
        }
        if (!ismutesound)
        {
            SOUNDSOURCE.volume = vol;
            SOUNDSOURCE.clip = soundclips[clipindex];
            SOUNDSOURCE.Play();
        }
    }
    public void PlaySource3Clip(int clipindex, ulong delayy, bool sloop = false, string Empty = " no char sound")
    {
        if (clipindex >= source3clips.Length)
        {
            return;
        }
        if (!ismutesound)
        {
            SOURCE3.clip = source3clips[clipindex];
            SOURCE3.loop = sloop;
            // Play(ulong) reads the delay as a sample count at 44.1 kHz, so a delayy of 1000 waits
            // about 23 ms.
            SOURCE3.Play(delayy);
        }

    }
    public void PlaySource4Clip(int clipindex, ulong delayy, bool sloop = false)
    {
        if (clipindex >= source4clips.Length)
        {
            return;
        }
        // A clip still playing on SOURCE4 is not interrupted, and the new request is dropped.
        if (!ismutesound && !SOURCE4.isPlaying)
        {
            SOURCE4.clip = source4clips[clipindex];
            SOURCE4.loop = sloop;
            SOURCE4.Play(delayy);
        }
    }
    public void PlaySource5Clip(int clipindex, ulong delayy)
    {
        if (clipindex > source5clips.Length)
        {
            return;
        }
        if (!ismutesound && clipindex < source5clips.Length)
        {
            SOURCE5.clip = source5clips[clipindex];
            SOURCE5.Play(delayy);
        }
    }
}
