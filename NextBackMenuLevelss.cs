using UnityEngine;

public class NextBackMenuLevelss : MonoBehaviour 
{
	public Texture NextMenu;
	// Draws on every GUI pass.
	public virtual void  OnGUI ()
	{
		// These coordinates are pixels, not screen fractions: a 50x50 square at the top-left.
		GUI.DrawTexture(new Rect(0.9f, 0.9f, 50, 50), NextMenu);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
}
