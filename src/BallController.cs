/*
 * Moves the ball along an arc from startPos to endPos while BallIndex is not -1, and chains the
 * rally legs: 0 flies to a random opponent, 1 to the player, 2 to the team mate nearest the
 * player. At the end of a leg an opponent that doesn't miss, or the team mate, sends the ball back
 * to the player; a ball nobody returns falls until it lands and InGameController.SetToPoint scores
 * it. The ball writes TrunIndex, ShotIndex and IsPressPassIndex on InGameController as each leg
 * starts.
 */
using UnityEngine;

public class BallController : MonoBehaviour
{
	public Transform myTransform;
	public Transform lookAt;
	public int BallIndex = -1;
	public bool isBallGrounded;
	public bool isBallService;
	public Vector3 startPos;
	public float progress;
	Vector3 endPos;
	float speed, height;
	PlayerController aiPlayer, mate;
	bool aiMiss;

	static BallController _instance = null;
	public static BallController Instance { get { if (_instance == null) { _instance = FindObjectOfType (typeof(BallController)) as BallController; } return _instance; } set { _instance = value; } }

	void Awake ()
	{
		myTransform = transform;
		lookAt = transform;
	}

	void Update ()
	{
		if (BallIndex == -1) {
			return;
		}
		Vector3 d = endPos - startPos;
		// Divides by horizontal distance, at least 1, so a leg takes about distance / speed
		// seconds: 8 units at speed 8 advance progress by 1 per second.
		progress += Time.deltaTime * speed / Mathf.Max (new Vector3 (d.x, 0, d.z).magnitude, 1f);
		Vector3 p = startPos + d * progress;
		// 4·height·t·(1 − t) is 0 at both ends and equals height at t = 0.5, so height 4.5 lifts
		// the ball 4.5 above the straight line midway.
		p.y += 4 * height * progress * (1 - progress);
		if (p.y <= 0) {
			p.y = 0;
			isBallGrounded = true;
			BallIndex = -1;
			InGameController.Instance.SetToPoint (p.z > 0);
		}
		myTransform.position = p;
		// The hand-off below runs on the first frame progress reaches 1; each branch calls
		// ToPlayer, which resets progress to 0, so it fires once per leg. For leg 1, or a missing
		// opponent, nothing resets and the ball keeps going past endPos until it lands.
		if (progress < 1) {
			return;
		}
		if (BallIndex == 0 && !aiMiss) {
			aiPlayer.animatonChild.CrossFade ("UpperHit");
			GameManager.Instance.aiTotalHits++;
			SoundController.Instance.playSound (4f);
			InGameController.Instance.IsPressPassIndex = 0;
			ToPlayer (Random.Range (7f, 9f), Random.Range (3f, 5f));
		} else if (BallIndex == 2) {
			mate.animatonChild.CrossFade ("UpperPass");
			ToPlayer (6f, 3f);
		}
	}

	public void SetToTimeScale (float s)
	{
		Time.timeScale = s;
	}

	/// <summary>
	/// When the player serves, the ball heads to a random opponent at speed 11 and height 4.5;
	/// otherwise the serve comes straight to the player.
	/// </summary>
	public void SetToServiceComplete ()
	{
		InGameController game = InGameController.Instance;
		game.server.setCurrentStateTo (PLAYER_STATES.WALK_SERVICETIME, false);
		if (game.server == game.player) {
			SetToTrajectoryVariables (11f, 4.5f);
			SetToRandomAI ();
			WalkToTarget ();
		} else {
			ToPlayer (8f, 4.5f);
		}
	}

	/// <summary>
	/// Starts the arc from wherever the ball is now; callers set endPos and BallIndex after this
	/// call.
	/// </summary>
	public void SetToTrajectoryVariables (float _speed, float _height)
	{
		startPos = myTransform.position;
		speed = _speed;
		height = _height;
		progress = 0;
	}

	public void SetToRandomAI ()
	{
		PlayerController[] ais = InGameController.Instance.opponents;
		aiPlayer = ais [Random.Range (0, ais.Length)];
		// Random.Range over ints excludes 100, so 25 of the 100 values (0 to 24) give a miss.
		aiMiss = Random.Range (0, 100) < 25;
		endPos = new Vector3 (Random.Range (-3f, 3f), 2f, Random.Range (3f, 7f));
		InGameController.Instance.targetPlayer.transform.position = new Vector3 (endPos.x, 0, endPos.z);
		BallIndex = 0;
	}

	/// <summary>
	/// Uses the aiPlayer chosen in SetToRandomAI, so it must follow that call.
	/// </summary>
	public void WalkToTarget ()
	{
		aiPlayer.setCurrentStateTo (PLAYER_STATES.WALK, false);
	}

	public void PassToNearestPlayer ()
	{
		InGameController game = InGameController.Instance;
		float best = float.MaxValue;
		foreach (PlayerController m in game.teamMates) {
			float dist = Vector3.Distance (m.transform.position, game.player.transform.position);
			// Strict < keeps the first team mate in the array when two are equally near.
			if (dist < best) {
				best = dist;
				mate = m;
			}
		}
		SetToTrajectoryVariables (7f, 3f);
		endPos = mate.targetPoint [0].position;
		BallIndex = 2;
		// TrunIndex 0 hides the HIT and PASS buttons while the ball goes to the team mate.
		game.TrunIndex = 0;
	}

	void ToPlayer (float _speed, float _height)
	{
		InGameController game = InGameController.Instance;
		SetToTrajectoryVariables (_speed, _height);
		game.player.startPoint = startPos;
		endPos = game.player.targetPoint [0].position;
		// TrunIndex 1 with ShotIndex -1 shows the HIT/PASS buttons once for this incoming ball.
		BallIndex = 1;
		game.TrunIndex = 1;
		game.ShotIndex = -1;
	}
}
