using UnityEngine;

public class MusicControl : MonoBehaviour
{
    // all MusicControls aand commands will be based on that id from this array.
    public AudioClip[] Tracks = new AudioClip[20];

    public int trackPlaying;

    public void startTrack(int number)
    {
        if (number != -1)
        {
            // Asking for the track already playing does nothing, so it never restarts from the
            // beginning.
            if (trackPlaying != number) // make sure it does not let 2 instances play the same track
            {
                stopTrack();

                trackPlaying = number;
                GetComponent<AudioSource>().loop = true;
                // number must be a valid index into Tracks.
                GetComponent<AudioSource>().clip = Tracks[number];
                GetComponent<AudioSource>().Play();

                // Tracks 0, 4, 10 and 11 play without replacing the remembered area music.
                if (number != 0 && number != 4 && number != 10 && number != 11)
                    GetComponentInParent<ManagePlayer>().currentAreaMusic = number;
            }
        }
        else // used to just stop music from playing. One way or another. No starting. 
        {
            stopTrack();

            // Storing -1 lets the next request for any real track pass the check above.
            trackPlaying = number;
        }
    }

    public void stopTrack()
    {
        // While track 24 is current, this call leaves playback running.
        if (trackPlaying != 24) // assures music does not cut off the chara sound
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
        }
    }


    public void pauseTrack()
    {
        GetComponent<AudioSource>().Pause();
    }

    public void resumeTrack()
    {
        GetComponent<AudioSource>().UnPause();
    }
}
