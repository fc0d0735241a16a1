using UnityEngine;

/// <summary>
/// Sits on each enemy car, disabled until PoliceCaught enables it; then it erases the car.
/// </summary>
public class EraseEnemy : MonoBehaviour {

	void Start ()
	{
		Destroy(gameObject, 0.5f);
	}
}
