using UnityEngine;

/// <summary>
/// Sits on each enemy car; GamePlayScript hands it the player. The car never goes faster than the
/// current level's GameConstants.MaxSpeed.
/// </summary>
public class SpeedHandlerScript : MonoBehaviour {

	public GameObject player;

	void Update ()
	{
		Rigidbody body = GetComponent<Rigidbody>();
		float maxSpeed = GameConstants.MaxSpeed[GameConstants.currentLevelNumber - 1];
		if(body.velocity.magnitude > maxSpeed)
		{
			body.velocity = body.velocity * (maxSpeed / body.velocity.magnitude);
		}
	}
}
