using UnityEngine;

/// <summary>
/// Unity calls Start once before the first Update, then Update every frame.
/// </summary>
public class GamePlayHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
