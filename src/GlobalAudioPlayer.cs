using UnityEngine;

public class GlobalAudioPlayer : MonoBehaviour
{
    static GlobalAudioPlayer instance;
    public AudioClip[] clips = new AudioClip[0];

    void Awake()
    {
        instance = this;
    }

    // Plays the clip of that name once; a name with no clip plays nothing.
    public static void PlaySFX(string name)
    {
        foreach (AudioClip clip in instance.clips)
        {
            if (clip.name == name)
            {
                instance.GetComponent<AudioSource>().PlayOneShot(clip);
            }
        }
    }
}
