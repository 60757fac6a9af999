/*
 * Plays one-shot effects through SoundManager on this object's transform at volume 1.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    static SoundController _instance = null;
    public static SoundController Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(SoundController)) as SoundController; } return _instance; } set { _instance = value; } }

    // 4: a ball hit, 5: a button.
    public void playSound(float n)
    {
        // Any value but 4 plays the button click, so 5 and 0 sound the same.
        SoundManager.playSound(n == 4 ? SOUND_CLIP.BALL_HIT_1 : SOUND_CLIP.BUTTON_CLICK, transform, 1f, false);
    }
}
