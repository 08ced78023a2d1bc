/*
 * Draws the level-complete buttons each GUI pass. The main menu button is always shown; a
 * next-level button shows only while the saved selectedLevel is 1 or 2, and it saves the advanced
 * level before loading the next deer scene. Both buttons start the loading spinner first.
 */
using UnityEngine;

public class Congrats : MonoBehaviour {
	
	public Texture btnmainMenu;
	public Texture btnnext;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		if (GUI.Button(new Rect(Screen.width/2-10,Screen.height/2,120,60),btnmainMenu)) {
			Load();
			Application.LoadLevel("livemenu");
		}
		// The default of 1 covers a first run with no saved level; at level 3 no next button is
		// drawn.
		if(PlayerPrefs.GetInt("selectedLevel", 1) == 1){
			if (GUI.Button(new Rect(Screen.width/2-150,Screen.height/2,120,60),btnnext)) {
				PlayerPrefs.SetInt ("selectedLevel", 2);
				PlayerPrefs.Save();
				Load();
				Application.LoadLevel("Gamelevel2Deer");
			}
		}
		else if(PlayerPrefs.GetInt("selectedLevel", 1) == 2){
			if (GUI.Button(new Rect(Screen.width/2-150,Screen.height/2,120,60),btnnext)) {
				PlayerPrefs.SetInt ("selectedLevel", 3);
				PlayerPrefs.Save();
				Load();
				Application.LoadLevel("Gamelevel3Deer");
			}
		}
	}
	void Load (){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
