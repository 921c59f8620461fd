/*
 * Plays a song with a pause toggle, and advances a progress animation only while the song plays.
 */
using UnityEngine;

public class audio_player : program
{
    public static audio_player instance { get; private set; }
    public AudioClip song;
    public AudioSource source;
    public bool paused = true;
    public Animator progress_animator;

    public override void Setup() { }
    public override void SetInstance()
    {
        instance = this;
    }
    private void Start()
    {
        // The animation is frozen until the first unpause, which matches paused starting true.
        progress_animator.speed = 0;
    }
    public void SetPause(bool value)
    {
        if(value)
        {
            source.Pause();
            progress_animator.speed = 0f;
        }
        else
        {
            // The song field is assigned to the source on every unpause, so a song set by an icon
            // takes effect the next time playback starts.
            source.clip = song;
            source.Play();
            progress_animator.speed = 1f;
        }
        paused = value;
    }
    public void ChangePause()
    {
        SetPause(!paused);
    }
}
