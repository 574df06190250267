/*
 * Plays the menu music and one-shot UI sounds through the AudioSource on its own object, fetched
 * once in Awake, so that source must be on the object before Awake runs.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
    public AudioClip menuMusic, buttonClick, loadingSound;
    AudioSource source;

    void Awake()
    {
        source = GetComponent<AudioSource>();
    }

    // -1 starts the menu music; -2 stops the music.
    public void playMusic(int x)
    {
        // Any value other than -1 or -2 leaves the source unchanged.
        if (x == -1)
        {
            source.clip = menuMusic;
            source.Play();
        }
        if (x == -2)
        {
            source.Stop();
        }
    }

    public void playButtonClickSound()
    {
        source.PlayOneShot(buttonClick);
    }

    public void playLoadingSound()
    {
        source.PlayOneShot(loadingSound);
    }
}
