using UnityEngine;

public class UmpireController : MonoBehaviour {

	[SerializeField] Transform target;

	void Update () {
		if (!PopUpManager.Instance.isPopUpEnable) {
			transform.LookAt (target.position);
		}
	}
}
