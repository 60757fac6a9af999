using UnityEngine;

public class BGSoundController : MonoBehaviour {

	void Start () {
		SoundManager.playSound (SOUND_CLIP.MENU_BG, transform, 0.5f, true);
	}
	
}
