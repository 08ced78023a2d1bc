/*
 * Level screen for the Level-2 image, built on the same pattern as the other level menus. Start
 * loads the textures, and OnGUI draws the title and two image buttons. A click schedules a scene
 * change by build index two seconds later through Invoke: next leads to index 3 and back to index
 * 1. Update prints a line every frame.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu12 : MonoBehaviour 
{
	public Texture nextbuttn;
	public Texture backbuttn;
	
	public Texture LevelTwo;
	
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
		
		GUI.DrawTexture (new Rect(Screen.width*0.32f, Screen.height*0.1f, Screen.width*0.38f, Screen.height*0.15f), LevelTwo);
		GUI.DrawTexture (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), nextbuttn);
		// With no braces, only the Invoke below belongs to this if. The skin needs custom styles
		// at indices 0 and 1.
		if (GUI.Button (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[0]))
			
			Invoke("LoadLevelsNext",2);
			
		
		
		GUI.DrawTexture (new Rect(Screen.width*0.05f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f), backbuttn);
		if (GUI.Button (new Rect(Screen.width*0.05f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[1]))
		
		 	Invoke("LoadLevelsBack",2);
		
	}
	
	public virtual void  loadResource ()
	{
		nextbuttn = (Texture)Resources.Load("next",typeof(Texture));
		backbuttn = (Texture)Resources.Load("previous",typeof(Texture));
		
		
		LevelTwo = (Texture)Resources.Load("Level-2",typeof(Texture));
	}
	
	public virtual void  LoadLevelsBack ()
	{
		StartCoroutine(Load());
		
		Application.LoadLevel(1);
	}
	
	public virtual void  LoadLevelsNext ()
	{
		// Load starts the activity indicator and then yields, so the scene load here goes ahead
		// without waiting its two seconds.
		StartCoroutine(Load());
		
		Application.LoadLevel(3);
	}

	public virtual System.Collections.IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
	}
}
