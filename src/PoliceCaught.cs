/*
 * Rewards the player with coins when this object collides with tagged opponent objects, using the
 * saved "Level" value to pick the reward and the scene hierarchy to act on. Start shows the stored
 * "Coins" total in a UI text. OnCollisionEnter then reads "Level" and the other object's tag, adds
 * a fixed amount to "Coins" in PlayerPrefs and refreshes the same text. From level 2 on, it also
 * enables an EraseEnemy component on the matching opponent under that level's root object.
 * PlayerPrefs holds the shared state: the coin total lives there, not in this component, so
 * another script's write to "Coins" is picked up on the next collision.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Attach to an object with a collider; OnCollisionEnter only fires when Unity's physics reports a
/// contact, which needs a Rigidbody on at least one of the two objects.
/// </summary>
public class PoliceCaught : MonoBehaviour {

    /// <summary>
    /// Must be assigned in the Inspector; Start and every award branch write to it without a null
    /// check, so an unassigned field throws at startup.
    /// </summary>
    public Text CoinsText;
    /// <summary>
    /// Scratch value for one award: each branch reloads it from PlayerPrefs before adding, so it
    /// never carries a total from one collision to the next.
    /// </summary>
    int coins;

	// Use this for initialization
	void Start ()
    {
        // PlayerPrefs.GetInt returns 0 when the "Coins" key has never been set, so a fresh install
        // shows "0"; concatenating with the empty string turns the int into its text form.
        CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    /// <summary>
    /// Runs once per new contact, not once per frame of contact, so touching the same opponent,
    /// separating and touching again awards coins a second time. The level checks are separate ifs,
    /// but nothing here changes "Level", so at most one block runs. A level outside 1 to 10 makes
    /// the call do nothing.
    /// </summary>
    private void OnCollisionEnter(Collision Obj)
    {
        // Level 1 pays 500 coins and only for the "AI" tag; unlike the later levels it enables no
        // EraseEnemy component.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            // Tags are compared with ==, so they must match exactly, including case; an object
            // carries one tag, so at most one branch inside a level block runs per collision.
            if (Obj.gameObject.tag == "AI")
            {
                // Read-modify-write against PlayerPrefs: for a stored total of 1200, coins becomes
                // 1200 + 500 = 1700, and that value is saved. The addition is unchecked int
                // arithmetic, so a total near int.MaxValue would wrap to a negative number.
                coins = PlayerPrefs.GetInt("Coins");
                coins += 500;
                print(coins);
                // Saving before updating the label lets the label read back exactly what was
                // stored. PlayerPrefs.Save is not called here, so the value reaches disk when
                // Unity next writes its preferences, for example on a normal quit.
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                Debug.Log("Shukar Hai");
            }
        }
        
        // Level 2 pays 300 coins for either of two tags. For example, with 1500 stored and the tag
        // "ScndAI", the code saves 1800, the label shows "1800" and the EraseEnemy on
        // Level_2/CioCarAI is switched on.
        if(PlayerPrefs.GetInt("Level") == 2)
        {
            print("Scndlevel");
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 300;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                // GameObject.Find only returns an active object named "Level_2", and
                // transform.Find only searches that object's direct children by name. If either
                // object is missing, or the child has no EraseEnemy, the chain throws a
                // NullReferenceException after the coins have already been saved.
                GameObject.Find("Level_2").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            // In levels 2 and 3 both tags pay the same; they differ only in which child gets its
            // EraseEnemy enabled: EnemyAICarNew for "AI" and CioCarAI for "ScndAI".
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 300;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_2").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 3 mirrors level 2, paying 300 coins per tag, but looks the opponents up under
        // "Level_3".
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 300;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_3").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 300;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_3").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // From level 4 on, each opponent is worth 100 coins and a third tag, "ThirdAI", is
        // handled. Each tag maps to one child name under the level root, and that mapping stays
        // the same through level 10.
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_4").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_4").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            // The child name contains spaces; transform.Find matches it literally, so it must
            // equal the name in the hierarchy character for character.
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_4").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 5 repeats level 4 exactly, apart from the root object name "Level_5".
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_5").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_5").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_5").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 6 adds a fourth tag, "FourthAI", and the amount stays at 100 coins.
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_6").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_6").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_6").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            // For example, on level 6 with 2000 stored, the tag "FourthAI" saves 2100, shows
            // "2100" and enables EraseEnemy on Level_6/CR7_AI.
            if (Obj.gameObject.tag == "FourthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_6").gameObject.transform.Find("CR7_AI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 7 handles the same four tags as level 6, under "Level_7".
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_7").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_7").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_7").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "FourthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_7").gameObject.transform.Find("CR7_AI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 8 adds a fifth tag, "FifthAI", giving five possible opponents, each worth 100
        // coins.
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_8").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_8").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_8").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "FourthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_8").gameObject.transform.Find("CR7_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            // The fifth opponent is found by the child name Fall_GuyAI. As in the other branches,
            // enabling its EraseEnemy is the only change to the scene apart from the label.
            if (Obj.gameObject.tag == "FifthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_8").gameObject.transform.Find("Fall_GuyAI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 9 is level 8 with the root name "Level_9".
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            if (Obj.gameObject.tag == "AI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_9").gameObject.transform.Find("EnemyAICarNew").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_9").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_9").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "FourthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_9").gameObject.transform.Find("CR7_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "FifthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_9").gameObject.transform.Find("Fall_GuyAI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
        // Level 10 has branches for four tags, "ScndAI" through "FifthAI". An object tagged "AI"
        // gets no coins and no EraseEnemy change on this level.
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            if (Obj.gameObject.tag == "ScndAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_10").gameObject.transform.Find("CioCarAI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "ThirdAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_10").gameObject.transform.Find("R34 z tune_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            if (Obj.gameObject.tag == "FourthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_10").gameObject.transform.Find("CR7_AI").GetComponent<EraseEnemy>().enabled = true;
            }
            // This is the last branch checked. A collision that matches no level-and-tag pair
            // leaves PlayerPrefs, the label and the scene unchanged.
            if (Obj.gameObject.tag == "FifthAI")
            {
                coins = PlayerPrefs.GetInt("Coins");
                coins += 100;
                print(coins);
                PlayerPrefs.SetInt("Coins", coins);
                CoinsText.text = string.Empty + PlayerPrefs.GetInt("Coins");
                GameObject.Find("Level_10").gameObject.transform.Find("Fall_GuyAI").GetComponent<EraseEnemy>().enabled = true;
            }
        }
    }
}
