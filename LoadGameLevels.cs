/*
 * Shows one level's title image with next and back buttons through Unity's immediate-mode GUI.
 * Start loads the textures from Resources, and OnGUI draws them on each GUI pass. A click
 * schedules LoadLevelsNext or LoadLevelsBack by name through Invoke, to run two seconds later.
 * Each of those starts the Load coroutine and then loads a scene by build index: next goes to 2
 * and back to 0.
 */
using UnityEngine;
using System.Collections;

public class LoadGameLevels : MonoBehaviour 
{
	public Texture nextbuttn;
	public Texture backbuttn;
	
	public Texture LevelOne;
	
	public GUISkin mySkin;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		print("start");
		loadResource();	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnGUI ()
	{
		GUI.skin = mySkin;
		
		GUI.DrawTexture (new Rect(Screen.width*0.32f, Screen.height*0.1f, Screen.width*0.38f, Screen.height*0.15f), LevelOne);
		GUI.DrawTexture (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), nextbuttn);
		// The empty-label button sits on the texture's own rect, so the picture is its face and
		// the custom style is only the hit area. At 1280x720 that rect is 128x72 at (1126.4, 504).
		if (GUI.Button (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[0]))
		{
			Invoke("LoadLevelsNext",2);
			
		}	
		
		GUI.DrawTexture (new Rect(Screen.width*0.05f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), backbuttn);
		if (GUI.Button (new Rect(Screen.width*0.05f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[1]))
		{
			 print("Clicked");
			 Invoke("LoadLevelsBack",2);
		}
	}
	
	public virtual void  loadResource ()
	{
		nextbuttn = (Texture)Resources.Load("next",typeof(Texture));
		backbuttn = (Texture)Resources.Load("previous",typeof(Texture));
		
		
		LevelOne = (Texture)Resources.Load("Level-1",typeof(Texture));
	}
	
	public virtual void  LoadLevelsNext ()
	{
		// StartCoroutine returns at the coroutine's first yield, so LoadLevel runs right away
		// rather than after the two-second wait.
		StartCoroutine(Load());
		
		Application.LoadLevel(2);
	}

	public virtual void  LoadLevelsBack ()
	{
		StartCoroutine(Load());
		
		Application.LoadLevel(0);
	}

	public virtual System.Collections.IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
	}
}
