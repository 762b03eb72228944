/*
 * Plays background music through one AudioSource fetched in Start; each play call stops current
 * playback and resets clip, volume and loop before replaying. The welcome clip plays once, and
 * both background clips loop.
 */
using UnityEngine;

public class AudioBG : MonoBehaviour
{
    AudioSource audioSource;
    public AudioClip sbgWelcome;
    public AudioClip sbgBackground;
    public AudioClip sbgBackgroundMenu;

    void Start()
    {
        // Play and Stop rely on this reference, so neither may run before Start.
        this.audioSource = GetComponent<AudioSource>();
    }

    void Play(AudioClip clip, float volume, bool isLoop = false)
    {
        this.audioSource.Stop();
        this.audioSource.clip = clip;
        this.audioSource.volume = volume;
        this.audioSource.loop = isLoop;
        this.audioSource.Play();
    }

    public void Stop()
    {
        this.audioSource.Stop();
    }

    public void playBackground()
    {
        Play(sbgBackground, 1f, true);
    }

    public void playBackgroundMenu()
    {
        Play(sbgBackgroundMenu, 1f, true);
    }

    public void playWelcome()
    {
        Play(sbgWelcome, 1f, false);
    }
}
