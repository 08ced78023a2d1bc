/*
 * Draws a level-select menu with immediate-mode GUI. It shows one level at a time, chosen by
 * counter, which the next and previous arrows move between 0 and 9. Start opens the menu on the
 * highest level recorded as unlocked, and levels above it show a padlock instead of the play
 * button. Pressing play starts the activity indicator, writes loadLevel and selectedLevel, and
 * loads scene 2. The back button and Escape load scene 0.
 */
using UnityEngine;

public class moveCmeraMenu : MonoBehaviour {

	public GameObject menuAudio;
	/// <summary>
	/// Screen size is read on each use, so the layout follows resolution and orientation changes.
	/// </summary>
	float SW { get { return Screen.width; } }
	float SH { get { return Screen.height; } }
	public Texture GameLevel1,Gamelevel2,Gamelevel3,GameLevel4,Gamelevel5,Gamelevel6,Gamelevel7,Gamelevel8,Gamelevel9,Gamelevel10,LevelLocked;
	int unlockedLevels; 
	public GUISkin skins;
	/// <summary>
	/// Index of the level on screen, 0 to 9. Start overwrites any value set in the inspector.
	/// </summary>
	public int counter;
	public float localSpeed=5;

	// Use this for initialization
	void Start () {

		// Index of the highest unlocked level, 0-based: the timer saves unlockLevel as a level
		// number, default 1, so a new player has only the first level open.
		unlockedLevels=PlayerPrefs.GetInt("unlockLevel",1)-1;

		// With unlockLevel saved as 4, unlockedLevels and counter both become 3, so the menu opens
		// on the fourth level with its play button live.
		counter=unlockedLevels;

		// Music follows the MusicOn preference. A value other than "True" or "False", including an
		// unset key, leaves menuAudio as it is in the scene.
		if (PlayerPrefs.GetString("MusicOn")=="True")
		{
			menuAudio.gameObject.SetActive(true);
		}

		if (PlayerPrefs.GetString("MusicOn")=="False")
		{
			menuAudio.gameObject.SetActive (false);
		}
	


	}
	
	// Update is called once per frame
	void Update () {

		// Escape, which Unity also raises for the Android back key, goes to scene 0 without
		// starting the activity indicator.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
		
	}
	
	/// <summary>
	/// Unity may call this several times a frame. Every control is rebuilt on each call, and a
	/// button reports a click only on the event that completes it.
	/// </summary>
	void OnGUI ()
	{
		// Rects are fractions of screen size: on a 1280x720 screen the play button sits at (512,
		// 237.6) and is 320 by 93.6 pixels. customStyles 7 to 10 give the back, next, play and
		// previous art, so the skin needs at least 11 custom styles.
		GUI.skin=skins;

		//Back
		
		if(GUI.Button(new Rect(SW*.007f,SW*.007f,SW*.08f,SH*.13f),string.Empty,skins.customStyles[7]))
		{
			Load();
			Application.LoadLevel(0);
		}
		// Level index 0 needs no lock check. Each later branch repeats this one, saving index n as
		// loadLevel and n+1 as selectedLevel.
		if(counter==0)
		{
			if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
			{
				Load();
				// The chosen 0-based index is handed to scene 2 through PlayerPrefs, and its level
				// number as selectedLevel for the timer and the restarts. Save() runs before the
				// load so the values are written first.
				PlayerPrefs.SetInt ("loadLevel",0);
				PlayerPrefs.SetInt ("selectedLevel",1);
				PlayerPrefs.Save ();
				Application.LoadLevel (2);
				
			}
		}
		else if(counter==1)
		{
			// The level is playable once counter is at most unlockedLevels. Otherwise a smaller
			// padlock is drawn inside the area the button would cover.
			if(unlockedLevels>=1)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",1);
					PlayerPrefs.SetInt ("selectedLevel",2);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		else if(counter==2)
		{
			if(unlockedLevels>=2)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",2);
					PlayerPrefs.SetInt ("selectedLevel",3);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		else if(counter==3)
		{
			if(unlockedLevels>=3)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",3);
					PlayerPrefs.SetInt ("selectedLevel",4);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		else if(counter==4)
		{
			if(unlockedLevels>=4)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",4);
					PlayerPrefs.SetInt ("selectedLevel",5);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		
		else if(counter==5)
		{
			if(unlockedLevels>=5)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",5);
					PlayerPrefs.SetInt ("selectedLevel",6);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		
		else if(counter==6)
		{
			if(unlockedLevels>=6)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",6);
					PlayerPrefs.SetInt ("selectedLevel",7);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		
		else if(counter==7)
		{
			if(unlockedLevels>=7)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",7);
					PlayerPrefs.SetInt ("selectedLevel",8);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		
		else if(counter==8)
		{
			if(unlockedLevels>=8)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",8);
					PlayerPrefs.SetInt ("selectedLevel",9);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}
		
		
		// A plain if here still runs at most one branch of the chain, since counter holds only one
		// value.
		if(counter==9)
		{
			if(unlockedLevels>=9)
			{
				if(GUI.Button(new Rect(SW*.4f,SH*.33f,SW*.25f,SH*.13f),string.Empty,skins.customStyles[9]))
				{
					Load();
					PlayerPrefs.SetInt ("loadLevel",9);
					PlayerPrefs.SetInt ("selectedLevel",10);
					PlayerPrefs.Save ();
					Application.LoadLevel (2);
					
				}
			}
			else
			{
				GUI.DrawTexture (new Rect (SW * .46f, SH * .33f, SW * .1f,SH * .13f), LevelLocked);
			}
		}

		// The title image is drawn above the play button for the same counter value.
		if(counter==0)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),GameLevel1);
		}

		else if(counter==1)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel2);
		}
		else if(counter==2)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel3);
		}

		else if(counter==3)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),GameLevel4);
		}
		else if(counter==4)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel5);
		}
		else if(counter==5)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel6);
		}

		else if(counter==6)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel7);
		}
		else if(counter==7)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel8);
		}

		else if(counter==8)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel9);
		}

		else if(counter==9)
		{
			GUI.DrawTexture(new Rect(SW*.4f,SH*.18f,SW*.25f,SH*.08f),Gamelevel10);
		}


		
		// The next arrow is hidden on the tenth level, which caps counter at 9. It ignores
		// unlockedLevels, so locked levels can still be browsed.
		if(counter==9)
		{
			
		}
		else if(GUI.Button(new Rect(SW*.878f,SH*.75f,SW*.12f,SH*.17f),string.Empty,skins.customStyles[8]))
		{
			counter++;
		}
		
		// The previous arrow is hidden on the first level, which keeps counter at 0 or above
		// through this path.
		if(counter==0)
		{
			
		}
		else if(GUI.Button(new Rect(SW*.007f,SH*.75f,SW*.12f,SH*.17f),string.Empty,skins.customStyles[10]))
		{
			
			counter--;
			
			if(counter<0)
			{
				Application.LoadLevel(0);
			}
		
		}
		
	}
	
	/// <summary>
	/// Shows the large Android activity indicator while the next scene loads. Nothing in this class
	/// stops it.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}

}
