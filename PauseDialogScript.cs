/*
 * Pause dialog with the same restart and main menu buttons as the game-over screen, each starting
 * the loading spinner before changing scene.
 */
using UnityEngine;

public class PauseDialogScript : MonoBehaviour
{
		
		public Texture btnRestart;
		public Texture btnmainMenu;
		
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
		
		void OnGUI ()
		{
				// Restart reloads the scene for the saved selectedLevel, defaulting to level 1;
				// any other value loads nothing.
				if (GUI.Button (new Rect (Screen.width / 2 + 50, Screen.height / 2, 120, 60), btnRestart)) {
						Load ();
						if (PlayerPrefs.GetInt ("selectedLevel", 1) == 1) {
								Application.LoadLevel ("Gamelevel1Deer");
						}
						else if(PlayerPrefs.GetInt("selectedLevel", 1) == 2){
							Application.LoadLevel("Gamelevel2Deer");
						}
						else if(PlayerPrefs.GetInt("selectedLevel", 1) == 3){
							Application.LoadLevel("Gamelevel3Deer");
						}
				}
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 2, 120, 60), btnmainMenu)) {
						Load ();
						Application.LoadLevel ("livemenu");
				}		
		}
		
		/// <summary>
		/// The large spinner is shown during the scene load.
		/// </summary>
		void Load ()
		{
				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator ();
		}
}
