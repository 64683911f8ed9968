/*
 * Draws the main menu on each OnGUI pass: a background over the top half of the screen, four
 * stacked buttons that each load a scene by build index, and two buttons that open the same market
 * URL.
 */
using UnityEngine;

public class mainmenu2 : MonoBehaviour {
public GUIStyle lvlselect;
public GUIStyle gplayButton;
public GUIStyle loading;
public GUIStyle icon;
public Texture background;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
		// Font sizes follow the screen height on every pass; at 1080 pixels high the button text
		// is 1080/13 = 83.
		loading.fontSize = Screen.height / 13;
		lvlselect.fontSize = Screen.height / 8;
		GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height/2), background);
		// Integer division runs before the multiply, so at 1920 wide the left edge is 1920/100*2 =
		// 38 and the width is 1920/8*3 = 720.
		if(GUI.Button(new Rect(Screen.width / 100 * 2, Screen.height / 10 * 5, Screen.width / 8 * 3,Screen.height / 10), "START",loading)){
		Application.LoadLevel(3);
		}
          if(GUI.Button(new Rect(Screen.width / 100 * 2,Screen.height / 10 * 6, Screen.width / 8 * 3, Screen.height / 10),"INSTRUCTIONS", loading)){
				Application.LoadLevel(2);
			
         	  }
		 if(GUI.Button(new Rect(Screen.width / 100 * 2, Screen.height / 10 * 7, Screen.width / 8 * 3,Screen.height / 10), "GARAGE",loading)){
		Application.LoadLevel(1);
		}
		 	
		if(GUI.Button(new Rect(Screen.width / 100 * 2, Screen.height / 10 * 8, Screen.width / 8 * 3,Screen.height / 10), "FREEPLAY",loading)){
				Application.LoadLevel(12);
						}


			if(GUI.Button(new Rect(Screen.width / 100 * 62, Screen.height / 10 * 8, Screen.width / 8 * 3,Screen.height / 10), "Get CiSi 1 FREE",loading)){
 				Application.OpenURL("market://details?id=com.alvonia.ZalneTor.CrashitSmashit");

			}


			if(GUI.Button(new Rect(Screen.width / 100 * 73, Screen.height / 20 * 11, Screen.width / 32 * 5,Screen.height / 20 *5), "",icon)){
		Application.OpenURL("market://details?id=com.alvonia.ZalneTor.CrashitSmashit");		
			}
	}
}
