/*
 * Drains an enemy health bar when a Player-tagged object hits it. Each hit takes 0.04 off the
 * bar's x scale and 0.02 off its local x. At -0.306 or below, Blast is spawned, this object is
 * destroyed after 0.25 s, and levels 3 to 5 record "Comp"="true".
 */
using UnityEngine;
using UnityEngine.UI;

public class New_Health : MonoBehaviour {
	
	public GameObject health;
	public GameObject Blast;
	
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			health.transform.localScale = health.transform.localScale - new Vector3 (0.04f , 0 , 0);
			health.transform.localPosition = health.transform.localPosition -new Vector3 (0.02f , 0 ,0);
			
			// Starting from x = 0, this trips on the 16th hit (15 × 0.02 = 0.30, 16 × 0.02 =
			// 0.32).
			if(health.transform.localPosition.x <= -0.306)
			{
				health.transform.localScale = new Vector3 (-0.0009687036f  , 0 , 0);
				Instantiate(Blast , transform.position , transform.rotation);
				Destroy(gameObject, 0.25f);
				if( PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetString ("Comp" , "true");
				}
				if( PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetString ("Comp" , "true");
				}
				if( PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetString ("Comp" , "true");
				}
			}
		}
		
	}
}
