/*
 * Counts time down once a second on a GUIText, then ends the level. If any object is still tagged
 * stag, GameOverScene loads. Otherwise SuccessScene loads, and the next level is unlocked when the
 * newest one was won.
 */
using UnityEngine;
using System.Collections;

public class newtimerscript : MonoBehaviour {

public int time;
public GUIText timer;
void Start()
{
	StartCoroutine(countdown());
}



IEnumerator countdown()
{
	
	while(time>0)
	{
		yield return new WaitForSeconds(1);
		timer.text = "" + time;
		time--;
	}

	timerEnded();
}

void timerEnded()
{
	GameObject[] sEnemy=GameObject.FindGameObjectsWithTag("stag");
	if(sEnemy.Length>0)
	{
		Application.LoadLevel("GameOverScene");

	}
	else{
		int lvl=PlayerPrefs.GetInt("selectedLevel",1);
		int unlocked=PlayerPrefs.GetInt("unlockLevel",1);
		if(lvl==unlocked)
		{
			PlayerPrefs.SetInt("unlockLevel",lvl+1);
			PlayerPrefs.Save();

		}
		Application.LoadLevel("SuccessScene");
	}
}

}
