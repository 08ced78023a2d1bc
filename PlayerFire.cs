using UnityEngine;

public class PlayerFire : MonoBehaviour {

	public GameObject zombieCollection ;
	public Texture nextLevel;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;
	public int zombieCollectionActive =0;
	public static bool isLevel1Cleared = false;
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
		// Draws the cleared panel on every GUI pass once no enemy capsule collider is left under
		// zombieCollection, while the static flag is false.
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isLevel1Cleared)
		{
			print("Equal Zero");
			goToNext = true;
			GUI.DrawTexture(new Rect(SW*0.38f, SH*0.25f, SW*0.30f, SH*0.1f),nextLevel);
			// Sized from screen height only, keeping its shape: height 600 gives 108 by 84.
			if (GUI.Button(new Rect(SW*0.25f , SH*0.5f , SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[2])) {
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect(SW*0.44f, SH*0.5f, SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[1])) {
				AudioListener.volume = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(SW*0.62f , SH*0.5f , SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[0])) {
				Application.LoadLevel(2);
			}
			// Saved on every pass the panel shows, so progress outlives the session.
			PlayerPrefs.SetString("level1cleared", "true");
			PlayerPrefs.Save();
			zombieCollectionActive ++;		
		}
	}
}
