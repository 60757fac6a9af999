/*
 * Shows the message texture TEX_MESSAGE_1 + index for 1.5 seconds after SetToMessage;
 * UpdateUIScene draws it only while Time.time is below showUntil.
 */
using UnityEngine;

public class MassageController : MonoBehaviour
{
	int messageIndex;
	/// <summary>
	/// -1 keeps anything from showing before the first message.
	/// </summary>
	float showUntil = -1;

	static MassageController _instance = null;
	public static MassageController Instance { get { if (_instance == null) { _instance = FindObjectOfType (typeof(MassageController)) as MassageController; } return _instance; } set { _instance = value; } }

	public void SetToMessage (int n)
	{
		messageIndex = n;
		showUntil = Time.time + 1.5f;
	}

	public void UpdateUIScene ()
	{
		if (Time.time < showUntil) {
			gui.DrawTexture (390, 250, 500, 150, IMAGE_TYPE.TEX_MESSAGE_1 + messageIndex);
		}
	}
}
