/*
 * Shows a level-cleared panel once no active CapsuleCollider remains on zombieCollection or its
 * children. OnGUI makes this check on every GUI pass, so while isLevel2Cleared stays false, the
 * panel, buttons, preference save and counter increment repeat on each pass. The static flags
 * goToNext and isLevel2 are reset in Start and set once the level is empty, and being static they
 * outlive this instance.
 */
using UnityEngine;

public class PlayerFire1 : MonoBehaviour {

	public GameObject zombieCollection ;
	public Texture nextLevel;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;
	public int zombieCollectionActive =0;
	public static bool isLevel2Cleared = false;
	public static bool isLevel2 = false;
	public static bool goToNext = false;
	public GUISkin gameCleardSkin;
	private float SW { get { return Screen.width; } }
	private float SH { get { return Screen.height; } }
	// Use this for initialization
	void Start () {
		goToNext = false;
		isLevel2 = false;
	}
	// Update is called once per frame
	void Update () {	
	}
	
	void OnGUI()
	{
		GUI.skin = gameCleardSkin;
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0)
		{
			if (!isLevel2Cleared)
			{
				print("Equal Zero");
				goToNext = true;
				GUI.DrawTexture(new Rect(SW*0.38f, SH*0.25f, SW*0.30f, SH*0.1f),nextLevel);
				if (GUI.Button(new Rect(SW*0.25f , SH*0.5f , SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[2])) {
					AudioListener.volume = 1;
				}
				if (GUI.Button(new Rect(SW*0.44f, SH*0.5f, SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[1])) {
					AudioListener.volume = 1;
				}
				if (GUI.Button(new Rect(SW*0.62f , SH*0.5f , SH*0.18f, SH*0.14f),"",gameCleardSkin.customStyles[0])) {
				}
				PlayerPrefs.Save();
				print("level 1 comleted");
				zombieCollectionActive ++;
			}
			// Set on every pass while the level is empty, even when isLevel2Cleared hides the
			// panel.
			isLevel2 = true;			
		}
	}
}
