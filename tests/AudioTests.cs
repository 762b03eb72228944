/*
 * xUnit tests that put each audio script together as the engine would and then inspect the stub
 * AudioSource to see what the script told it. Music is checked through the source's clip, volume,
 * loop and isPlaying fields, and effects through its list of one-shots. Questions are numbered
 * from one, and the tests show which misuses throw. Clips are assigned after Start, so the scripts
 * are expected to read their clip fields only at play time.
 */
using System;
using UnityEngine;
using Xunit;

public class AudioTests
{
    // As the engine joins them: a component on a GameObject that holds an AudioSource, then Start.
    static T Started<T>() where T : MonoBehaviour, new()
    {
        var gameObject = new GameObject();
        // The volume is set to 0.5 first, so a later reading of 1 shows that the script itself set
        // it.
        gameObject.AddComponent<AudioSource>().volume = 0.5f;
        var component = gameObject.AddComponent<T>();
        // The AudioSource is added before the script and Start is sent last, matching the order
        // the engine uses.
        gameObject.SendMessage("Start");
        return component;
    }

    static AudioClip Clip(string name, int seconds = 1)
    {
        return AudioClip.Create(name, seconds * 44100, 1, 44100, false);
    }

    [Fact]
    public void MusicPlaysOneTrackAtATime()
    {
        var bg = Started<AudioBG>();
        bg.sbgWelcome = Clip("welcome");
        bg.sbgBackground = Clip("background");
        bg.sbgBackgroundMenu = Clip("menu");
        var source = bg.GetComponent<AudioSource>();

        bg.playBackground();
        // Background music takes the source's clip, a volume of 1, looping, and playing.
        Assert.Equal((bg.sbgBackground, 1f, true, true), (source.clip, source.volume, source.loop, source.isPlaying));
        bg.playWelcome();
        Assert.Equal((bg.sbgWelcome, false), (source.clip, source.loop));
        bg.playBackgroundMenu();
        Assert.Equal((bg.sbgBackgroundMenu, true), (source.clip, source.loop));
        bg.Stop();
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void EffectsOverlapUntilStopped()
    {
        var fx = Started<AudioFX>();
        fx.sfxStart = Clip("start");
        fx.sfxWin = Clip("win");
        var source = fx.GetComponent<AudioSource>();

        fx.playStart();
        fx.playWin();
        // Both effects stay queued together, each at scale 1, instead of replacing one another.
        Assert.Equal(new[] { (fx.sfxStart, 1f), (fx.sfxWin, 1f) }, source.oneShots);
        // The source's clip is never touched, so effects can overlap the music playing on it.
        Assert.Null(source.clip);
        fx.Stop();
        Assert.Empty(source.oneShots);
    }

    [Fact]
    public void QuestionsAreNumberedFromOne()
    {
        var fx = Started<AudioFX>();
        fx.sfxQuestions = new[] { Clip("q1", 1), Clip("q2", 2), Clip("q3", 3) };

        fx.playQuestions(2);
        // Question 2 maps to index 1, and its duration is that clip's length: 2 × 44100 / 44100 =
        // 2.
        Assert.Equal((fx.sfxQuestions[1], 1f), fx.GetComponent<AudioSource>().oneShots[0]);
        Assert.Equal(2f, fx.getQuestionDuration(2));
    }

    [Fact]
    public void PlaysFailWithoutSourceOrQuestion()
    {
        var gameObject = new GameObject();
        gameObject.AddComponent<AudioSource>();
        // This AudioFX never received Start, so a play throws NullReferenceException.
        Assert.Throws<NullReferenceException>(() => gameObject.AddComponent<AudioFX>().playClick());

        var fx = Started<AudioFX>();
        fx.sfxQuestions = new[] { Clip("q1") };
        // Question 0 maps to index -1, and question 2 maps to index 1 of a one-clip array, so both
        // calls throw.
        Assert.Throws<IndexOutOfRangeException>(() => fx.playQuestions(0));
        Assert.Throws<IndexOutOfRangeException>(() => fx.getQuestionDuration(2));
    }
}
