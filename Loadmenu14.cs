/*
 * Level screen for the Level-4 image, drawn by OnGUI as a title and two image buttons over
 * textures loaded in Start. A click schedules LoadLevelsNext or LoadLevelsBack by name, to run two
 * seconds later. Next loads build index 6 and back loads index 4, each after starting the Load
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu14 : MonoBehaviour 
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
		
		// At 1280x720 the title rect is 486.4x108 at (409.6, 72), scaled from the live screen size
		// on every pass.
		GUI.DrawTexture (new Rect(Screen.width*0.32f, Screen.height*0.1f, Screen.width*0.38f, Screen.height*0.15f), LevelThree);
		GUI.DrawTexture (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), nextbuttn);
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
		
		
		// The Level-4 image goes into the field named LevelThree, which OnGUI draws as the title.
		LevelThree = (Texture)Resources.Load("Level-4",typeof(Texture));
	}
	
	public virtual void  LoadLevelsBack ()
	{
		StartCoroutine(Load());
		// LoadLevel with an int picks the scene by its position in the build settings list.
		Application.LoadLevel(4);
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
		yield return new WaitForSeconds (2);
	}
}
