/*
 * Builds the in-game scene: an inactive root holding the match controller, a ball with renderer
 * and rigidbody, an umpire aimed at the ball, message and particle controllers, and six players.
 * Each player is a child carrying a PlayerController whose animation child gets one clip per entry
 * of clipNames, plus target, hit and dummy-ball points just in front of it. The root is activated
 * last, after game.player, teamMates and opponents are filled. Under Unity's rule that Awake runs
 * when an object first becomes active, InGameController.Awake then sees the filled arrays.
 */
using UnityEngine;

public static partial class Scenes
{
	// Every clip name PlayerController plays, with a placeholder length in seconds.
	static string[] clipNames = { "Idle", "IdleInGame", "ServiceIdle", "Service", "Walk", "UpperHit", "LowerHit", "UpperPass", "LowerPass", "Celebration01", "Celebration02", "Celebration03", "WarmUp01", "WarmUp02", "WarmUp03" };
	/// <summary>
	/// Pairs by index with clipNames; Player reads clipLengths at each index of clipNames, so both
	/// arrays need the same length.
	/// </summary>
	static float[] clipLengths = { 2, 2, 1, 1.2f, 0.8f, 1, 1, 1, 1, 2.5f, 2.5f, 2, 3, 3, 3 };

	static void BuildInGame ()
	{
		GameObject root = Make ("IN_GAME");
		InGameController game = Make ("InGameController", root.transform).AddComponent<InGameController> ();
		GameObject ball = Make ("Ball", root.transform, new Vector3 (0, 1, 0));
		ball.AddComponent<BallController> ();
		ball.AddComponent<Renderer> ();
		ball.AddComponent<Rigidbody> ();
		// Set writes "target" by reflection, so this works whether the umpire's field is public or
		// private.
		Set (Make ("Umpire", root.transform, new Vector3 (8, 3, 0)).AddComponent<UmpireController> (), "target", ball.transform);
		Make ("MassageController", root.transform).AddComponent<MassageController> ();
		GameObject particles = Make ("Particles", root.transform);
		particles.AddComponent<ParticalController> ();
		particles.AddComponent<ParticleSystem> ();
		game.player = Player (root, "Player", 0, -5);
		// The player's side is negative z and the opponents' side positive z, which matches
		// BallController scoring a ground landing at z > 0 as the player's point.
		game.teamMates = new PlayerController[] { Player (root, "TeamMate1", -3, -3), Player (root, "TeamMate2", 3, -3) };
		game.opponents = new PlayerController[] { Player (root, "Opponent1", 0, 5), Player (root, "Opponent2", -3, 3), Player (root, "Opponent3", 3, 3) };
		root.SetActive (true);
	}

	static PlayerController Player (GameObject root, string name, float x, float z)
	{
		Vector3 home = new Vector3 (x, 0, z);
		Transform t = Make (name, root.transform, home).transform;
		PlayerController p = t.gameObject.AddComponent<PlayerController> ();
		p.ServiceCompletePosition = home;
		p.animatonChild = Make ("Animation", t).AddComponent<Animation> ();
		for (int i = 0; i < clipNames.Length; i++) {
			p.animatonChild.AddClip (new AnimationClip { name = clipNames [i], length = clipLengths [i] }, clipNames [i]);
		}
		// Moves the points 0.4 toward the net line at z = 0: the player at z -5 gets targetPoint
		// (0, 1.5, -4.6) and hitPoint (0, 2.6, -4.6).
		float front = z < 0 ? 0.4f : -0.4f;
		p.targetPoint = new Transform[] { Make ("targetPoint", t, home + new Vector3 (0, 1.5f, front)).transform };
		p.hitPoint = Make ("hitPoint", t, home + new Vector3 (0, 2.6f, front)).transform;
		// Starts at the target point; InGameController.SetToServiceState shows this renderer only
		// for the server.
		p.dummyBall = Make ("dummyBall", t, p.targetPoint [0].position);
		p.dummyBall.AddComponent<Renderer> ();
		return p;
	}
}
