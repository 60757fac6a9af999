using UnityEngine;
using System;

public class PlayerController : MonoBehaviour
{
	public delegate void CurrentState ();

	public Transform myTransform;
	public Animation animatonChild;
	public CurrentState _currentState;
	public PLAYER_STATES currentState;
	public PLAYER_STATES previousState;
	public GameObject dummyBall;
	public Transform hitPoint;
	public Transform[] targetPoint;
	public Vector3 startPoint;
	public Vector3 ServiceCompletePosition;
	int pCurrentIndex, idleIndex;
	string clipName=string.Empty;
	int hitCount;
	int pIndex;
	float animationSpeed = 0;
	float frameIndex;
	float dist;

	void Start ()
	{
		myTransform=transform;
		InGameController.Instance.SetToServiceState ();
	}


	void Update ()
	{

		if (_currentState != null) {
			_currentState ();

			if (InGameController.Instance.isVolleyBallServe && BallController.Instance.BallIndex != -1) {
				LookAtPlayer ();
			}
		}
	}

	public void setCurrentStateTo (PLAYER_STATES state, bool isBackwardWalk = false)
	{
		previousState = currentState;
		currentState = state;
		pCurrentIndex = 0;
		hitCount = 0;
		animationSpeed = 1f;
		switch (currentState) {
		case PLAYER_STATES.IDLE:
			clipName = "Idle";
			idleIndex = 0;
			_currentState = new CurrentState (idle);
			break;
		case PLAYER_STATES.IDLE_INGAME:
			clipName = "IdleInGame";
			idleIndex = 0;
			_currentState = new CurrentState (idle);
			break;
		case PLAYER_STATES.SERVICE_IDLE:
			clipName = "ServiceIdle";
			_currentState = new CurrentState (ServiceIdle);
			break;
		case PLAYER_STATES.SERVICE:
			clipName = "Service";
			animationSpeed = 1.2f;
			_currentState = new CurrentState (Service);
			break;
		case PLAYER_STATES.WALK:
			clipName = "Walk";
			_currentState = new CurrentState (Walk);
			animationSpeed = 3;
			break;
		case PLAYER_STATES.WALK_SERVICETIME:
			clipName = "Walk";
			_currentState = new CurrentState (WalkServiceTime);
			animationSpeed = (isBackwardWalk ? -1 : 1) * 2.3f;
			break;
		case PLAYER_STATES.UPPER_HITS:
			clipName = "UpperHit";
			pIndex = UnityEngine.Random.Range (0, 100);
			CheckToAccurateShot (new CurrentState (UpperHit), 0, 1.2f);
			break;
		case PLAYER_STATES.LOWER_HITS:
			clipName = "LowerHit";
			CheckToAccurateShot (new CurrentState (LowerHit), 0, 1.2f);
			break;
		case PLAYER_STATES.LOWER_PASS:
			clipName = "LowerPass";
			InGameController.Instance.IsPressPassIndex = 0;
			CheckToAccurateShot (new CurrentState (LowerPass), 0, 1.2f);
			break;
		case PLAYER_STATES.UPPER_PASS:
			clipName = "UpperPass";
			InGameController.Instance.IsPressPassIndex = 0;
			CheckToAccurateShot (new CurrentState (UpperPass), 0, 1.2f);
			break;
		case PLAYER_STATES.CELEBRATION:
			
			ParticalController.Instance.Play ();
			pIndex = UnityEngine.Random.Range (0, 3);
			SetToCurrentCelebration (pIndex);
			_currentState = new CurrentState (Celebration);
			break;
		case PLAYER_STATES.WARM_UP:
			pIndex = UnityEngine.Random.Range (0, 4);
			SetToCurrentWarmUp (pIndex);
			_currentState = new CurrentState (WarmUp);
			break;
		}

		animatonChild.CrossFade (clipName);
		animatonChild [clipName].speed = animationSpeed;

	}

	float getNormalizedTime (string _clipName)
	{
		return animatonChild [_clipName].normalizedTime;
	}

	void CheckToAccurateShot (CurrentState _currentKick, float _speed, float _avgSpeed)
	{
		switch (InGameController.Instance.ShotIndex) {
		case -1:
			break;
		case 0:
			_currentState = new CurrentState (MissedShot);
			animationSpeed = _avgSpeed;
			break;
		case 1:
			_currentState = _currentKick;
			animationSpeed = _speed;
			break;
		}
	}

	void MissedShot ()
	{

		if (!animatonChild.isPlaying || BallController.Instance.isBallGrounded) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void SetToCurrentCelebration (int _pIndex)
	{
		switch (_pIndex) {
		case 0:
			clipName = "Celebration01";
			animationSpeed = 0.9f;
			break;
		case 1:
			clipName = "Celebration02";
			animationSpeed = 0.85f;
			break;
		case 2:
			clipName = "Celebration03";
			animationSpeed = 1.1f;
			break;
		}
	}

	void SetToCurrentWarmUp (int _pIndex)
	{
		switch (_pIndex) {
		case 0:
			clipName = "WarmUp01";
			animationSpeed = 1.0f;
			break;
		case 1:
			clipName = "WarmUp02";
			animationSpeed = 0.6f;
			break;
		case 2:
			clipName = "WarmUp03";
			animationSpeed = 0.7f;
			break;
		case 3:
			clipName = "Idle";
			animationSpeed = 1.0f;
			break;
		}
	}

	void Celebration ()
	{
		if (!animatonChild.isPlaying) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void WarmUp ()
	{
		ChangeToWarmUpState ();
	}

	void idle ()
	{

	}

	void ServiceIdle ()
	{
		BallController.Instance.transform.position = targetPoint [0].position;
		if (BallController.Instance.isBallService) {
			setCurrentStateTo (PLAYER_STATES.SERVICE, false);
		}
	}

	void Service ()
	{
		float normalizedTime = getNormalizedTime (clipName);
		if (normalizedTime > 0.66f && hitCount == 0) {
			hitCount = 1;
			dummyBall.GetComponent<Renderer> ().enabled = false;
			BallController.Instance.myTransform.GetComponent<Renderer> ().enabled = true;
			BallController.Instance.transform.position = hitPoint.position;
			BallController.Instance.SetToServiceComplete ();
		}

		if (!animatonChild.isPlaying) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void WalkServiceTime ()
	{
		myTransform.position = Vector3.MoveTowards (myTransform.position, ServiceCompletePosition, Time.deltaTime * 9f);

		float distx = Vector3.Distance (ServiceCompletePosition, transform.position);
		if (distx <= 0.5f) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void Walk ()
	{
		myTransform.position = Vector3.MoveTowards (myTransform.position, new Vector3 (InGameController.Instance.targetPlayer.transform.position.x, myTransform.position.y, InGameController.Instance.targetPlayer.transform.position.z), Time.deltaTime * 15);

		float dist = Vector3.Distance (InGameController.Instance.targetPlayer.transform.position, transform.position);


		if (dist <= 0.5f) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void UpperHit ()
	{
		float normalizedTime = getNormalizedTime (clipName);
		if (InGameController.Instance.IsTutorialComplete ()) {
			if (pIndex > 65 && normalizedTime > 0.551f && normalizedTime < 0.65f) {
				BallController.Instance.SetToTimeScale (0.5f);
			} else {
				BallController.Instance.SetToTimeScale (1.0f);
			}
		}
		switch (hitCount) {
		case 0:
			SetToAnimationSpeed (0.673f, targetPoint [0]);
			if (normalizedTime > 0.673f) {
				hitCount = 1;
				animatonChild [clipName].speed = 1.0f;
				BallController.Instance.SetToTrajectoryVariables (InGameController.Instance.SetToHitSpeed (), 4f);
				AIToAction ();
			}
			break;
		}
		if (!animatonChild.isPlaying) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}

	}

	void LowerHit ()
	{
		float normalizedTime = getNormalizedTime (clipName);
		switch (hitCount) {
		case 0:
			SetToAnimationSpeed (0.403f, targetPoint [0]);
			if (normalizedTime > 0.403f) {
				hitCount = 1;
				animatonChild [clipName].speed = 1.0f;
				BallController.Instance.SetToTrajectoryVariables (InGameController.Instance.SetToHitSpeed (), 4.3f);
				AIToAction ();
			}
			break;
		}

		if (!animatonChild.isPlaying) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}

	}

	void LowerPass ()
	{
		float normalizedTime = getNormalizedTime (clipName);
		switch (hitCount) {
		case 0:
			SetToAnimationSpeed (0.403f, targetPoint [0]);
			if (normalizedTime > 0.403f) {
				hitCount = 1;
				animatonChild [clipName].speed = 1.0f;
				BallToPassNearestPlayer ();
			}
			break;
		}

		if (!animatonChild.isPlaying) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void UpperPass ()
	{
		float normalizedTime = getNormalizedTime (clipName);
		switch (hitCount) {
		case 0:
			SetToAnimationSpeed (0.306f, targetPoint [0]);
			if (normalizedTime > 0.306f) {
				hitCount = 1;
				animatonChild [clipName].speed = 1.0f;
				BallToPassNearestPlayer ();
			}
			break;
		}

		if (!animatonChild.isPlaying) {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}

	}

	void ChangeToWarmUpState ()
	{
		if (!BallController.Instance.isBallService) {
			ChangeToState ();
		} else {
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
		}
	}

	void ChangeToState ()
	{
		pCurrentIndex++;
		if (pCurrentIndex % 500 == 0) {
			setCurrentStateTo (PLAYER_STATES.WARM_UP, false);
		}
	}

	void ChangeToIdleState ()
	{
		idleIndex++;
		if (idleIndex % 250 == 0) {
			ChangeToCurrentIdleState ();
		}
	}

	void ChangeToCurrentIdleState ()
	{
		int _idleAction = UnityEngine.Random.Range (0, 2);
		switch (_idleAction) {
		case 0:
			setCurrentStateTo (PLAYER_STATES.IDLE, false);
			break;
		case 1:
			setCurrentStateTo (PLAYER_STATES.IDLE_INGAME, false);
			break;
		}
	}

	void SetToAnimationSpeed (float animationLength, Transform _currentTrans)
	{
		dist = _currentTrans.position.z - startPoint.z;
		float _distBallToRacket = BallController.Instance.transform.position.z - startPoint.z;
		float a = _distBallToRacket / dist;

		if (animatonChild [clipName].normalizedTime >= animationLength) {
			animatonChild [clipName].speed = 1.1f;
		
			return;
		}
		float gotoPoisition = a * animationLength;
		animatonChild [clipName].normalizedTime = gotoPoisition;
		animatonChild.Sample ();
	}

	void AIToAction ()
	{
		InGameController.Instance.TrunIndex = 0;
		SoundController.Instance.playSound (4f);
		BallController.Instance.SetToRandomAI ();
		BallController.Instance.WalkToTarget ();
		GameManager.Instance.pTotalHits++;
		GameManager.Instance.achiveHits++;
		PlayerPrefs.SetInt ("achiveHits", GameManager.Instance.achiveHits);
	}

	void BallToPassNearestPlayer ()
	{
		GameManager.Instance.pTotalPass++;
		GameManager.Instance.achivePass++;
		PlayerPrefs.SetInt ("achivePass", GameManager.Instance.achivePass);
		InGameController.Instance.IsPressPassIndex = 1;
		SoundController.Instance.playSound (4f);
		BallController.Instance.transform.GetComponent<Rigidbody> ().isKinematic = true;
		BallController.Instance.startPos = Vector3.zero;
		BallController.Instance.PassToNearestPlayer ();
	}

	void LookAtPlayer ()
	{
		transform.LookAt (BallController.Instance.lookAt.position);
	}
}
