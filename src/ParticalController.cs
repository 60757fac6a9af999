/*
 * Plays the ParticleSystem on the same object; in the in-game scene both sit on the Particles
 * object.
 */
using UnityEngine;

public class ParticalController : MonoBehaviour
{
	static ParticalController _instance = null;
	public static ParticalController Instance { get { if (_instance == null) { _instance = FindObjectOfType (typeof(ParticalController)) as ParticalController; } return _instance; } set { _instance = value; } }

	public void Play ()
	{
		GetComponent<ParticleSystem> ().Play ();
	}
}
