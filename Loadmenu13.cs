/*
 * Level screen for the Level-3 image, built like the other level menus. Textures load in Start,
 * and OnGUI draws the title with next and back buttons. Only back navigates: it schedules
 * LoadLevelsBack two seconds later, which loads build index 2, while next just prints.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu13 : MonoBehaviour 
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
		// A click here only prints and schedules nothing, as this class has no LoadLevelsNext
		// method.
		if (GUI.Button (new Rect(Screen.width*0.88f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),string.Empty,mySkin.customStyles[0]))
		{
			print("no");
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
		
		
		// Resources.Load finds assets by path under a Resources folder and returns null when none
		// matches, and the cast passes that null through.
		LevelThree = (Texture)Resources.Load("Level-3",typeof(Texture));
	}
	
	public virtual void  LoadLevelsBack ()
	{
		StartCoroutine(Load());
		
		Application.LoadLevel(2);
	}
	public virtual System.Collections.IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
	}
}
