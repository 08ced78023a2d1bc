/*
 * Once no active CapsuleCollider remains on zombieCollection or its children, draws nextLevel over
 * the middle half of the screen and sets isLevel4Cleared, repeating with a counter increment every
 * GUI pass.
 */
using UnityEngine;

public class PlayerFire3 : MonoBehaviour {

	public GameObject zombieCollection ;
	public Texture nextLevel;
	public  int zombieCollectionActive =0;
	public static bool isLevel4Cleared = false;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI()
	{
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0)
		{
			print("Equal Zero");
			GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.height*0.2f, Screen.width*0.5f, Screen.height*0.5f),nextLevel);
			isLevel4Cleared =true;
			zombieCollectionActive ++;
		}
	}
}
