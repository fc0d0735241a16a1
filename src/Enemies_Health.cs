using UnityEngine;

/// <summary>
/// Sits on each enemy car and tells GamePlayScript when the car is destroyed, whatever destroyed it.
/// </summary>
public class Enemies_Health : MonoBehaviour {

	public delegate void Death();
	public static event Death OnDeath;

	void OnDestroy()
	{
		if(OnDeath != null)
		{
			OnDeath();
		}
	}
}
