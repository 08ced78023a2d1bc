/*
 * Toggles a zoomed scope view from an on-screen button: while isSnipper is true the camera field
 * of view is 10 and a scope texture covers the screen, otherwise it is 40.
 */
using UnityEngine;

public class SniperView : MonoBehaviour {

	Texture texscope;
	public Texture texSnipper;
	public static bool isSnipper = false;
	float SW { get { return Screen.width; } }
	float SH { get { return Screen.height; } }
	public int timeReload ;
	public Camera GunView;
	// Use this for initialization
	void Start () {
		isSnipper = false;
		texSnipper = (Texture)Resources.Load("texzoom", typeof(Texture));
		texscope = (Texture)Resources.Load("scope", typeof(Texture));
	}
	
	void OnGUI () {
	
		GUI.depth = 0;
		if(isSnipper){			
			camera.fieldOfView = 10;
			GUI.DrawTexture(new Rect(0-SW*0.1f,0-SH*0.1f,SW+SW*0.1f,SH+SH*0.1f),texscope,ScaleMode.StretchToFill);		
		}else{
			camera.fieldOfView = 40;
		}
		// The toggle is ignored until Time.time passes timeReload seconds.
		if(GUI.Button(new Rect(30,70,50,30),"") && Time.time > timeReload){
			isSnipper =!isSnipper;
		}
	}
}
