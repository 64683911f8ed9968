/*
 * Runs a vehicle-selection screen. Its camrot value picks which vehicle's price, text and button
 * OnGUI draws, and the arrow buttons turn this object to the matching yaw. Buying spends
 * gamecontrol.control.cash and clears that vehicle's car flag. Selecting writes the vehicle's
 * number to gamecontrol.control.selected, which Update copies into the "selection" PlayerPrefs key
 * every frame.
 */
using UnityEngine;

public class rotation : MonoBehaviour {
public GUIStyle gplayButton;
	public GUIStyle selectionr;
	public GUIStyle selectionl;
	public GUIStyle selection;
	/// <summary>
	/// Only 0, 90, 180 and 270 draw a vehicle panel; any other value shows none.
	/// </summary>
	public int camrot;
	public GUIStyle invis;
	// Use this for initialization
void Start () {
	}
	// Update is called once per frame
	void Update () {PlayerPrefs.SetInt("selection", gamecontrol.control.selected);
	
	}
	void OnGUI(){
		selection.fontSize = Screen.height / 25;
		// The cash label fills the top-right third of the screen, with text at a 25th of the
		// screen height.
		GUI.Label(new Rect(Screen.width /3 * 2, 0, Screen.width /3, Screen.height /10), "Cash:$" + gamecontrol.control.cash,selection);	
		if(GUI.Button(new Rect(0,0, Screen.width / 3 , Screen.height / 10), "BACK",selection)){		
			Application.LoadLevel(3);
		}

		// A button drawn with the invis style, a fiftieth of the screen in each direction, sits in
		// the bottom-left corner and adds 9999999 to cash on each press.
		if(GUI.Button(new Rect(0,Screen.height / 50 * 49, Screen.width / 50, Screen.height / 50), "",invis)){		
			gamecontrol.control.cash = gamecontrol.control.cash + 9999999;
		}


		// Each panel works the same way: while its car flag is true it shows BUY; otherwise it
		// shows CURRENT if that vehicle is selected, or SELECT to make it the selected one.
		if(camrot == 90){ 
				GUI.Label(new Rect(Screen.width /10 * 4, 0, Screen.width /10 * 2, Screen.height /10), "$125,000",selection);							
			 GUI.Label(new Rect(Screen.width /20 * 1, Screen.height /20 *2,  Screen.width/10 * 4, Screen.height /3), "\r\n Tractor, slow, unwieldy, but\r\n destructive,the raw power of this \r\n vehicles engines will help it batter\r\ndown any obstacle.",selection);
				if(gamecontrol.control.car2 == true){
					if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8, Screen.width / 3 ,Screen.height /10), "BUY", selection)){
						// The price is taken only when cash covers it: with 200,000 cash, cash
						// drops to 75,000 and car2 becomes false, so the next pass shows SELECT;
						// with 100,000, nothing changes.
						if(gamecontrol.control.cash >= 125000){
							gamecontrol.control.cash = gamecontrol.control.cash - 125000;
							gamecontrol.control.car2 = false;
						}
					}
				}else if(gamecontrol.control.selected == 1){
					// Pressing CURRENT does nothing; it only marks the active vehicle.
					if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8, Screen.width / 3 ,Screen.height /10), "CURRENT", selection)){
				}
				}else{				
					if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8, Screen.width / 3 ,Screen.height /10), "SELECT", selection)){
					gamecontrol.control.selected = 1;
					}
				}
			
		}else if(camrot == 270){
				GUI.Label(new Rect(Screen.width /10 * 4, 0, Screen.width /10 * 2, Screen.height /10), "$500,000",selection);							
			 GUI.Label(new Rect(Screen.width /20 * 1, Screen.height /20 *2,  Screen.width/10 * 4, Screen.height /3), "\r\n Garbage truck, both fast and heavy, \r\n an impact from this beast will wipe out \r\n anything.",selection);
				if(gamecontrol.control.car4 == true){
					if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8, Screen.width / 3,Screen.height /10), "BUY", selection)){
						if(gamecontrol.control.cash >= 500000){
							gamecontrol.control.cash = gamecontrol.control.cash - 500000;
							gamecontrol.control.car4 = false;
						}
					}
				}else if(gamecontrol.control.selected == 3){
					if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8, Screen.width / 3, Screen.height /10), "CURRENT", selection)){
					}
				}else{				
					if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8,  Screen.width / 3, Screen.height /10), "SELECT", selection)){
					gamecontrol.control.selected = 3;
					}
				}
		}else if(camrot == 180){
		 GUI.Label(new Rect(Screen.width /10 * 4, 0, Screen.width /10 * 2, Screen.height /10), "$250,000",selection);
		 GUI.Label(new Rect(Screen.width /20 * 1, Screen.height /20 *2,  Screen.width/10 * 4, Screen.height /3), "\r\n Garbage truck, both fast and heavy, \r\n an impact from this beast will wipe out \r\n anything.",selection);
			if(gamecontrol.control.car3== true){
				if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 *8,  Screen.width / 3,Screen.height /10), "BUY", selection)){
					if(gamecontrol.control.cash >= 250000){
						gamecontrol.control.cash = gamecontrol.control.cash - 250000;
						gamecontrol.control.car3 = false;
					}
				}
			}else if(gamecontrol.control.selected == 2){
				if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8,  Screen.width / 3,Screen.height /10), "CURRENT", selection)){
				}
			}else{				
				if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8, Screen.width / 3, Screen.height /10), "SELECT", selection)){
				gamecontrol.control.selected = 2;
				}
			}
		}else if(camrot == 0){
		GUI.Label(new Rect(Screen.width /10 * 4, 0, Screen.width /10 * 2, Screen.height /10), "FREE",selection);
		 GUI.Label(new Rect(Screen.width /20 * 1, Screen.height /20 *2,  Screen.width/10 * 4, Screen.height /3), "\r\n Buggy, a fast and hardy vehicle, \r\n speed means light though so it can \r\n take multiple hits to destroy larger \r\n objects.",selection);
			if(gamecontrol.control.selected == 0){
				if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 * 8 ,  Screen.width / 3, Screen.height /10), "CURRENT", selection)){
				}
			}else{				
				if(GUI.Button(new Rect(Screen.width/3, Screen.height / 10 *8 ,  Screen.width / 3, Screen.height /10), "SELECT", selection)){
					gamecontrol.control.selected = 0;
				}
			}
		}
		// The left arrow sits at the screen's vertical middle, a tenth wide and 6/30 of the height
		// tall (216 pixels at 1080). Each branch sets a 12 degree pitch and the yaw it stores in
		// camrot, so the view and the panel stay in step: 0 and 270 go to 180, 180 goes to 90, and
		// 90 goes to 0.
		if(GUI.Button(new Rect(0,Screen.height / 20 *10, Screen.width / 10 *1, Screen.height/ 30 *6), "",selectionl)){
			if(camrot == 0){
				transform.rotation = Quaternion.Euler(12,180,0);
				camrot = 180;
			}else if(camrot == 270){
				transform.rotation = Quaternion.Euler(12,180,0);
				camrot = 180;
			}
			else if(camrot == 180){
				transform.rotation = Quaternion.Euler(12,90,0);
				camrot = 90;
			}
			else if(camrot == 90){
				transform.rotation = Quaternion.Euler(12,0,0);
				camrot = 0;
			}
		}
		// The right arrow cycles 0 to 90 to 180 to 270 to 0. The "<= 0" test also
		// catches negative values.
		if(GUI.Button(new Rect(Screen.width /20 * 18 ,Screen.height/20 * 10,Screen.width /10 *1, Screen.height /30 *6), "", selectionr)){
			if(camrot <= 0){
				transform.rotation = Quaternion.Euler(12,90,0);
				camrot = 90;
			}else if(camrot == 90){
				transform.rotation = Quaternion.Euler(12,180,0);
				camrot = 180;
			}else if(camrot == 180){
				transform.rotation = Quaternion.Euler(12,270,0);
				camrot = 270;
			}else if(camrot == 270){
				// Going from 270 back to 0 brings up the buggy panel again.
				transform.rotation = Quaternion.Euler(12,0,0);
				camrot = 0;
			}
		}
	}
}
