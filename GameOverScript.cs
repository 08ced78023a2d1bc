/*
 * Draws the game-over buttons each GUI pass: restart reloads the deer scene matching the saved
 * selectedLevel, and main menu returns to livemenu, each after starting the loading spinner.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour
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
				if (GUI.Button (new Rect (Screen.width / 2 + 50, Screen.height / 2, 120, 60), btnRestart)) {
						Load ();
						// Restart loads nothing when the saved level is outside 1 to 3.
						if (PlayerPrefs.GetInt ("selectedLevel", 1) == 1) {
								Application.LoadLevel ("Gamelevel1Deer");
						}
						else if(PlayerPrefs.GetInt("selectedLevel", 1) == 2){
							Application.LoadLevel("Gamelevel2Deer");
						}
						if(PlayerPrefs.GetInt("selectedLevel", 1) == 3){
							Application.LoadLevel("Gamelevel3Deer");
						}
				}
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 2, 120, 60), btnmainMenu)) {
						Load ();
						Application.LoadLevel ("livemenu");
				}		
		}
		
		/// <summary>
		/// The large activity indicator shows while the next scene loads.
		/// </summary>
		void Load ()
		{
				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator ();
		}
}
