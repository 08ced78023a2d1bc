/*
 * Shows a level-cleared panel with three buttons once no active CapsuleCollider remains on
 * zombieCollection or its children, unless isLevel3Cleared is set. Because OnGUI runs at least
 * once per frame, the panel is redrawn, the level3cleared preference is written and saved, and
 * zombieCollectionActive grows on every pass while the level stays empty.
 */
using UnityEngine;

public class PlayerFire2 : MonoBehaviour {

	public GameObject zombieCollection ;
	public Texture nextLevel;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;
	public int zombieCollectionActive =0;
	public static bool isLevel3Cleared = false;
	public static bool goToNext = false;
	public GUISkin gameCleardSkin;
	private float SW { get { return Screen.width; } }
	private float SH { get { return Screen.height; } }
	// Use this for initialization
	void Start () {
		goToNext = false;
	}
	// Update is called once per frame
	void Update () {	
	}
	
	void OnGUI()
	{
		GUI.skin = gameCleardSkin;
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isLevel3Cleared)
		{
			print("Equal Zero");
			goToNext = true;
			GUI.DrawTexture(new Rect(SW*0.38f, SH*0.25f, SW*0.30f, SH*0.1f),nextLevel);
			// Button width and height both come from SH, so buttons keep the same shape on any
			// screen; this one restores volume and loads scene index 0.
			if (GUI.Button(new Rect(SW*0.25f , SH*0.5f , SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[2])) {
				AudioListener.volume = 1;
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect(SW*0.44f, SH*0.5f, SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[1])) {
				AudioListener.volume = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(SW*0.62f , SH*0.5f , SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[0])) {
				Application.LoadLevel(3);
			}
			PlayerPrefs.SetString("level3cleared", "true");
			PlayerPrefs.Save();
			zombieCollectionActive ++;
		}
	}
}
