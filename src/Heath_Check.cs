/*
 * Drains a health bar on every collision while a level marker object is in the scene. Each contact
 * shrinks the bar's x scale and slides it left, and enemy-tagged hits cost more. Once the bar's
 * local x falls to -0.356, it writes "fail"="true" to PlayerPrefs, spawns Blast and destroys this
 * object half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Heath_Check : MonoBehaviour {
	public GameObject health;
	public GameObject GameFail;
	public GameObject Blast;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)
	{
		// Each level is detected by finding a named object in the scene. The two level groups are
		// tested in separate ifs, so if markers from both groups exist, one collision is applied
		// twice.
		if (GameObject.Find("Level_1") || GameObject.Find("Level_2"))
		{
			if(col.gameObject.tag == "Enemy")
			{
				health.transform.localScale = health.transform.localScale - new Vector3 (0.009f , 0 , 0);
				health.transform.localPosition = health.transform.localPosition -new Vector3 (0.0048f , 0 ,0);
				
				// The test is on local position, not scale. For example, if the bar started at x =
				// 0, enemy hits of 0.0048 would cross -0.356 on the 75th hit (74 × 0.0048 =
				// 0.3552, 75 × 0.0048 = 0.36).
				if(health.transform.localPosition.x <= -0.356)
				{					
					PlayerPrefs.SetString("fail","true");
					health.transform.localScale = new Vector3 (-0.0009687036f  , 0 , 0);
					Instantiate(Blast , transform.position , transform.rotation);
					Destroy(gameObject, 0.5f);
				}
			}
			else
			{
				health.transform.localScale = health.transform.localScale - new Vector3 (0.007f , 0 , 0);
				health.transform.localPosition = health.transform.localPosition -new Vector3 (0.0035f , 0 ,0);
				
				if(health.transform.localPosition.x <= -0.356)
				{
					PlayerPrefs.SetString("fail","true");
					health.transform.localScale = new Vector3 (-0.0009687036f  , 0 , 0);
					Instantiate(Blast , transform.position , transform.rotation);
					Destroy(gameObject, 0.5f);
				}
			}
		}
		if (GameObject.Find("Level_3") || GameObject.Find("Level_4") || GameObject.Find("Level_5"))
		{
			if(col.gameObject.tag == "Enemy")
			{
				// In levels 3 to 5, an enemy hit takes 0.04 off the scale and 0.012 off x. Other
				// hits cost the same as in levels 1 and 2.
				health.transform.localScale = health.transform.localScale - new Vector3 (0.04f , 0 , 0);
				health.transform.localPosition = health.transform.localPosition -new Vector3 (0.012f , 0 ,0);
				
				if(health.transform.localPosition.x <= -0.356)
				{					
					PlayerPrefs.SetString("fail","true");
					health.transform.localScale = new Vector3 (-0.0009687036f  , 0 , 0);
					Instantiate(Blast , transform.position , transform.rotation);
					Destroy(gameObject, 0.5f);
				}
			}
			else
			{
				health.transform.localScale = health.transform.localScale - new Vector3 (0.007f , 0 , 0);
				health.transform.localPosition = health.transform.localPosition -new Vector3 (0.0035f , 0 ,0);
				
				if(health.transform.localPosition.x <= -0.356)
				{
					PlayerPrefs.SetString("fail","true");
					health.transform.localScale = new Vector3 (-0.0009687036f  , 0 , 0);
					Instantiate(Blast , transform.position , transform.rotation);
					Destroy(gameObject, 0.5f);
				}
			}
		}
		
	}
}
