/*
 * Assigns the clip to the audio source and starts playback once at startup.
 */
using UnityEngine;

public class SoundTrack : MonoBehaviour
{
    
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    
    void Start()
    {
        MusicSource.clip = MusicClip;
        MusicSource.Play();
    }

    void Update()
    {
        
    }


}
