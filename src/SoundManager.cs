/*
 * Plays clips loaded from Resources by their SOUND_CLIP name on an AudioSource found or added on a
 * given transform. Looping music goes through playMusicSound, which records currentClip and plays
 * only while music isn't paused. playReplaceSound swaps the music on GameManager's BGSound object.
 */
using UnityEngine;

public static class SoundManager
{
    public static SOUND_CLIP currentClip;

    static AudioSource Source(Transform t)
    {
        AudioSource s = t.GetComponent<AudioSource>();
        // Reuses the object's AudioSource or adds one, so calls on one object share a single
        // source.
        return s ? s : t.gameObject.AddComponent<AudioSource>();
    }

    // A looping clip is music; anything else is a sound effect, silent while sound is off.
    public static void playSound(SOUND_CLIP clip, Transform t, float volume, bool loop)
    {
        if (loop)
            playMusicSound(clip, t, volume, loop);
        else if (!GameManager.Instance.isSoundPause)
            Source(t).PlayOneShot(Resources.Load<AudioClip>(clip.ToString()), volume);
    }

    public static void playMusicSound(SOUND_CLIP clip, Transform t, float volume, bool loop)
    {
        AudioSource s = Source(t);
        // Recorded even while music is paused, so PopUpManager can pass it as the clip to replace.
        currentClip = clip;
        s.clip = Resources.Load<AudioClip>(clip.ToString());
        s.volume = volume;
        s.loop = loop;
        if (!GameManager.Instance.isMusicPause)
            s.Play();
    }

    public static void playReplaceSound(SOUND_CLIP oldClip, SOUND_CLIP newClip)
    {
        Transform t = GameManager.Instance.BGSoundTransform;
        stopSound(oldClip, t);
        // Keeps the volume the source already had.
        playMusicSound(newClip, t, Source(t).volume, true);
    }

    public static void stopSound(SOUND_CLIP clip, Transform t)
    {
        // The clip argument isn't used: whatever the source plays stops.
        Source(t).Stop();
    }
}
