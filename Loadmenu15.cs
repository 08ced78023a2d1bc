/*
 * Level screen for the Level-5 image, following the same OnGUI pattern as the other level menus.
 * Start loads the textures. Each click schedules a delayed scene change by build index, next to 6
 * and back to 5, after starting the Load coroutine. Update prints a line every frame.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu15 : MonoBehaviour 
{
	public Texture nextbuttn;
	public Texture backbuttn;
	
	public Texture LevelThree;
	
	public GUISkin mySkin;
	
	// Use this for initialization
	public virtual void  Start ()
	{
	
	loadResource();	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		print ("Ub btaoooo");
	}
	
	public virtual void  OnGUI ()
	{
		GUI.skin = mySkin;
		
		GUI.DrawTexture (new Rect(Screen.width*0.32f, Screen.height*0.1f, Screen.width*0.38f, Screen.height*0.15f), LevelThree);
		GUI.DrawTexture (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), nextbuttn);
		// At 1280x720 the next button's rect is 128x72 at (1126.4, 504). The back button has the
		// same size with x at 64.
		if (GUI.Button (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[0]))
		{
			print("no");
			Invoke("LoadLevelsNext",2);
			
		}	
		
		GUI.DrawTexture (new Rect(Screen.width*0.05f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), backbuttn);
		if (GUI.Button (new Rect(Screen.width*0.05f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[1]))
		{
			
		 	Invoke("LoadLevelsBack",2);
		}
	}
	
	public virtual void  loadResource ()
	{
		nextbuttn = (Texture)Resources.Load("next",typeof(Texture));
		backbuttn = (Texture)Resources.Load("previous",typeof(Texture));
		
		
		LevelThree = (Texture)Resources.Load("Level-5",typeof(Texture));
	}
	
	public virtual void  LoadLevelsBack ()
	{
		StartCoroutine(Load());
		
		Application.LoadLevel(5);
	}
	
	public virtual void  LoadLevelsNext ()
	{
		StartCoroutine(Load());
		
		Application.LoadLevel(6);
	}

	public virtual System.Collections.IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		// WaitForSeconds(2) holds only this coroutine; by then the caller has already moved on to
		// LoadLevel.
		yield return new WaitForSeconds (2);
	}
}
