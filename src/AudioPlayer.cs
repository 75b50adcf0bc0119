/*
 * Holds the sound and music switches and the background music source.
 */
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
	public bool enableSoundFX = true;
	public bool enableMusic = true;
	public AudioSource bgmPlayer;
}
