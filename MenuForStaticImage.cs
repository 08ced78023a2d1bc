/*
 * Main menu screen with a full-screen background, image buttons, a sound settings dialog and a
 * quit dialog. Music and sound choices are kept in PlayerPrefs as the strings "True" and "False".
 * Start normalizes both keys and loads the textures. Update toggles the quit dialog on Escape and
 * pauses or resumes the AudioListener from MusicOn. OnGUI picks one of three views from isQuit,
 * soundSetting and closeDialog, and its buttons play a click through this object's AudioSource,
 * load scenes by name or open external links.
 */
using UnityEngine;
using System.Collections;

public class MenuForStaticImage : MonoBehaviour 
{
	 
	
	private Texture musicOnText;
	private Texture musicOffText;
	private Texture texSoundOn;
	private Texture texSoundOff;
	private Texture texQuit;
    private Texture texTryMe;

	
	public Texture BG;
	
	
	private Texture soundPop;
	private Texture closebuttondialog;
	
	public GUISkin mySkin;
    public Texture btnexit;


	private float SW { get { return Screen.width; } }
	private float SH { get { return Screen.height; } }
	
	private bool soundSetting = false;
	[System.NonSerialized]
	public static bool isQuit;
	private bool istexTryMe = true;
	
    public AudioClip buttonClick;

	public bool closeDialog;
	
	public AndroidJavaObject jObject;
	
	public AndroidJavaClass pluginClass;
    private bool isAdmobIntersialIsShowingOnEnd;
	
	/// <summary>
	/// Both dialog flags start true. SW and SH read the live screen size on each use, as the
	/// background does.
	/// </summary>
	public MenuForStaticImage()
	{
		istexTryMe = true;
		closeDialog = true;
	}
	
	/// <summary>
	/// A square whose side is 0.256 of the screen height, placed in the bottom-left corner. At 720
	/// high that is 184.32 on a side, at y 535.68.
	/// </summary>
	private Rect rectTryMe { get { return new Rect(0, Screen.height - (Screen.height*0.256f), (Screen.height*0.256f), (Screen.height*0.256f)); } }
	
	// Use this for initialization
	public virtual void  Start ()
	{	

		// Any stored value other than exactly False, including a missing key, is rewritten as
		// True, so later checks see only the two strings.
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();	
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}

		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();	
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		LoadMyResources();	
	}

	// Update is called once per frame
   public virtual void  Update ()
	{

        if (Input.GetKeyDown(KeyCode.Escape))
        {
           
            isQuit= !isQuit;
        }
       // Audio is paused through the global AudioListener, so a music toggle made in OnGUI takes
       // effect on the next Update.
       if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            AudioListener.pause = false;
        }

        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            AudioListener.pause = true;
        }
	}
	
	public virtual void  OnGUI ()
	{
        // GUI.skin is set only when this button is clicked. The later buttons pass mySkin's custom
        // styles directly at indices 0 to 4, 6 and 7, so the skin needs at least eight custom
        // styles.
        if (GUI.Button(new Rect(10, 10, 50, 50), btnexit))
        {
            
            GUI.skin = mySkin;
        }
		

		GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height), BG);


		if(!isQuit)
		{
			if(soundSetting)
			{
				// The dialog draws only while both soundSetting and closeDialog are true. The
				// settings button below sets both, and the close button clears both.
				if(closeDialog)
				{
					GUI.DrawTexture (new Rect(SW*0.2f, SH*0.2f, SW*0.6f, SH*0.6f),  soundPop);
					
					if(PlayerPrefs.GetString("MusicOn") == "True")
					{
						// Each toggle shows the button for the current state; a click writes the
						// opposite value and saves at once.
						if(GUI.Button (new Rect(SW*0.38f, SH*0.45f, SW*0.067f, SH*0.094f),
						               musicOnText,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("MusicOn","False");
							PlayerPrefs.Save();
						}
						
					}
					else if(GUI.Button (new Rect(SW*0.38f, SH*0.45f, SW*0.067f, SH*0.094f),
					                           musicOffText,mySkin.customStyles[0]))
					{
                        // The click sound plays only when switching back on, and only while SoundOn
                        // is True. It needs an AudioSource on this object.
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                        {
                            audio.PlayOneShot(buttonClick,2);
                        }
						PlayerPrefs.SetString("MusicOn","True");
						PlayerPrefs.Save();
					}
					
					
					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						if(GUI.Button (new Rect(SW*0.51f, SH*0.45f, SW*0.067f, SH*0.094f),
						               texSoundOn,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("SoundOn","False");
							PlayerPrefs.Save();
						}
						
					}
					
					else if(GUI.Button (new Rect(SW*0.51f, SH*0.45f, SW*0.067f, SH*0.094f),
					                    texSoundOff,mySkin.customStyles[0]))
					{
                        // This plays without checking SoundOn, since SoundOn is not True whenever
                        // this branch runs.
                        audio.PlayOneShot(buttonClick,2);
						PlayerPrefs.SetString("SoundOn","True");
						PlayerPrefs.Save();
						
					}
					
					
					if(closeDialog && GUI.Button (new Rect(SW*0.728f, SH*0.21f, SW*0.04f, SH*0.05f),"",mySkin.customStyles[0]))
					{
						closeDialog = false;
						soundSetting = false;
					}
				}
			}
			else
			{
                

				// The play button starts the click sound before LoadLevel. Load's zero-second wait
				// means the coroutine ends at its first resume.
				if (GUI.Button (new Rect(SW*0.57f, SH*0.44f, SW*0.3f, SH*0.11f), "", mySkin.customStyles[1]))
				{
					
					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						audio.PlayOneShot(buttonClick,2);
					}
					
					StartCoroutine(Load());
					
					Application.LoadLevel("LevelsButtonScene");
				}

				if (GUI.Button (new Rect(SW*0.07f, SH*0.85f, SW*0.09f, SH*0.11f), "",mySkin.customStyles[2]))
				{
					soundSetting = true;
					closeDialog = true;
				}


				if (GUI.Button (new Rect(SW*0.57f, SH*0.59f, SW*0.3f, SH*0.11f), "",mySkin.customStyles[4]))
				{
					
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorlerix.commandoshootingcitywar");

					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						audio.PlayOneShot(buttonClick,2);
					}
				}
				

				if (GUI.Button (new Rect(SW*0.57f, SH*0.88f, SW*0.3f, SH*0.11f), "", mySkin.customStyles[7]))
				{
		
                    Application.OpenURL("http://www.renvotix.com/");
				}
				

				// Like the play button, this loads LevelsButtonScene, but without the click sound
				// or the activity indicator.
				if (GUI.Button (new Rect(SW*0.57f, SH*0.74f, SW*0.3f, SH*0.11f), "", mySkin.customStyles[6]))
				{		
					
					Application.LoadLevel("LevelsButtonScene");
				}
				
				

				if (GUI.Button (new Rect(SW*0.9f, SH*0.75f, SW*0.09f, SH*0.11f), "",mySkin.customStyles[3]))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorlerix.commandoshootingcitywar");


					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						audio.PlayOneShot(buttonClick,2);
					}
				}


				
			}
			// Cleared on every menu pass and set on quit-view passes, so it is true from the first
			// quit-view pass until the menu is drawn again.
			isAdmobIntersialIsShowingOnEnd = false;
		}
		
		
		//================================================
		//		QUIT
		//================================================
		
		else if(isQuit)
		{

                        
			GUI.DrawTexture(new Rect(SW*0.25f, SH*0.3f, SW*0.5f, SH*0.421f), texQuit);

			if(!isAdmobIntersialIsShowingOnEnd)
			{
				isAdmobIntersialIsShowingOnEnd = true;
			}
			

			// Width is scaled by SH rather than SW, so the hit area keeps its shape on any aspect
			// ratio. At 720 high it is 144x115.2.
			if(GUI.Button (new Rect(SW*0.27f, SH*0.54f, SH*0.2f, SH*0.16f), "",mySkin.customStyles[0]))
			{
				print("aaaaa");
				StartCoroutine(Load());

                Application.Quit();
				
				
			}
			
			
			
			// The second button only hides the dialog; Escape also flips isQuit back.
			if(GUI.Button (new Rect(SW*0.6f, SH*0.54f, SH*0.2f, SH*0.16f), "",mySkin.customStyles[0]))
			{
				
				isQuit=false;
			}
			
			
		}
	}
	
	
	
	
	
	/// <summary>
	/// Each texture is looked up by path under a Resources folder, and a name with no matching
	/// asset leaves its field null.
	/// </summary>
	public virtual void  LoadMyResources ()
	{
		musicOnText= (Texture)Resources.Load("music-on",typeof(Texture));
		
		musicOffText= (Texture)Resources.Load("music-off",typeof(Texture));
		
		
		
		texSoundOn = (Texture)Resources.Load("Sound-on",typeof(Texture));
		
		texSoundOff= (Texture)Resources.Load("Sound-off",typeof(Texture));
		
		
		texQuit = (Texture)Resources.Load("texQuit",typeof(Texture));

		
		texTryMe = (Texture)Resources.Load("texTryMe",typeof(Texture));
		
		
		soundPop = (Texture)Resources.Load("pop up",typeof(Texture));
		
		closebuttondialog = (Texture)Resources.Load("close",typeof(Texture));
		
	}
	
	public virtual System.Collections.IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0);
	}
}
