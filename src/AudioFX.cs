/*
 * Plays the game's sound effects through one AudioSource fetched in Start, with each public method
 * firing a single fixed clip through PlayOneShot at full volume. PlayOneShot leaves the source's
 * clip untouched, so effects can overlap one another instead of replacing the previous sound.
 * Numbered question clips come from an array addressed with one-based indexes, and their lengths
 * can be read for the same index.
 */
using UnityEngine;

public class AudioFX : MonoBehaviour {

    AudioSource audioSource;
    public AudioClip sfxStart;
    public AudioClip sfxStart10;
    public AudioClip sfxAnswerSelect;
    public AudioClip sfxClick;
    public AudioClip sfxShowCatagory;
    public AudioClip sfxChooseCatagory;
    public AudioClip sfxShowQuestion;
    public AudioClip sfxShowAnswer;
    public AudioClip sfxMoneyIncrease;
    public AudioClip sfxMoneyDecrease;
    public AudioClip sfxMoneyCantBet;
    public AudioClip sfxTimer;
    public AudioClip sfxDrop;
    public AudioClip sfxDropWin;
    public AudioClip sfxDropLose;
    public AudioClip sfxDropWinMoneyBack;
    public AudioClip sfxStopTimer;
    public AudioClip sfxMoneyReset;
    public AudioClip sfxTimeAdd;
    public AudioClip sfxLose;
    public AudioClip sfxWin;
    public AudioClip sfx30s;
    public AudioClip sfx20s;
    public AudioClip sfx15s;
    public AudioClip sfxMCCountDown;
    public AudioClip[] sfxQuestions;

    // Use this for initialization
    void Start () {
        // Every play method and Stop depend on this reference, so none of them may be called
        // before Start has run.
        this.audioSource = GetComponent<AudioSource>();
    }

    public void Stop() {
        // Halts the one source that all effects share.
        this.audioSource.Stop();
    }

    public void playAnswerSelect()
    {
        // The volume argument of 1 is a scale applied to the source's own volume, not an absolute
        // level.
        audioSource.PlayOneShot(sfxAnswerSelect, 1f);
    }

    public void playClick()
    {
        audioSource.PlayOneShot(sfxClick, 1f);
    }

    public void playStart()
    {
        audioSource.PlayOneShot(sfxStart, 1f);
    }
    public void playStart10()
    {
        audioSource.PlayOneShot(sfxStart10, 1f);
    }

    public void playShowCatagory()
    {
        audioSource.PlayOneShot(sfxShowCatagory, 1f);
    }

    public void playChooseCatagory()
    {
        audioSource.PlayOneShot(sfxChooseCatagory, 1f);
    }

    public void playShowQuestion()
    {
        audioSource.PlayOneShot(sfxShowQuestion, 1f);
    }

    public void playShowAnswer()
    {
        audioSource.PlayOneShot(sfxShowAnswer, 1f);
    }

    public void playMoneyIncrease()
    {
        audioSource.PlayOneShot(sfxMoneyIncrease, 1f);
    }

    public void playMoneyDecrease()
    {
        audioSource.PlayOneShot(sfxMoneyDecrease, 1f);
    }

    public void playMoneyCantBet()
    {
        audioSource.PlayOneShot(sfxMoneyCantBet, 1f);
    }

    public void playTimer()
    {
        audioSource.PlayOneShot(sfxTimer, 1f);
    }

    public void playDrop()
    {
        audioSource.PlayOneShot(sfxDrop, 1f);
    }

    public void playDropWin()
    {
        audioSource.PlayOneShot(sfxDropWin, 1f);
    }

    public void playDropLose()
    {
        audioSource.PlayOneShot(sfxDropLose, 1f);
    }

    public void playDropWinMoneyBack()
    {
        audioSource.PlayOneShot(sfxDropWinMoneyBack, 1f);
    }

    public void playStopTimer()
    {
        audioSource.PlayOneShot(sfxStopTimer, 1f);
    }

    public void playMoneyReset()
    {
        audioSource.PlayOneShot(sfxMoneyReset, 1f);
    }

    public void playTimeAdd()
    {
        audioSource.PlayOneShot(sfxTimeAdd, 1f);
    }

    public void playLose()
    {
        audioSource.PlayOneShot(sfxLose, 1f);
    }

    public void playWin()
    {
        audioSource.PlayOneShot(sfxWin, 1f);
    }

    public void play30s()
    {
        audioSource.PlayOneShot(sfx30s, 1f);
    }

    public void play20s()
    {
        audioSource.PlayOneShot(sfx20s, 1f);
    }

    public void play15s()
    {
        audioSource.PlayOneShot(sfx15s, 1f);
    }

    public void playMCCountDown() {
        audioSource.PlayOneShot(sfxMCCountDown, 1f);
    }

    /// <summary>
    /// The number is one-based: question 1 plays sfxQuestions[0], while 0 or a number beyond the
    /// array length throws IndexOutOfRangeException. With no volume argument the clip plays at the
    /// default scale of 1.
    /// </summary>
    public void playQuestions(int question)
    {
        audioSource.PlayOneShot(sfxQuestions[question - 1]);
    }

    /// <summary>
    /// Uses the same one-based index as playQuestions, so question 3 returns the length in seconds
    /// of sfxQuestions[2].
    /// </summary>
    public float getQuestionDuration(int question)
    {
        return sfxQuestions[question - 1].length;
    }
}
