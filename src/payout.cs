/*
 * Each frame it maps the loaded scene index to a level number. When the "payout" PlayerPrefs flag
 * is 1, it adds cash to the shared gamecontrol.control object and clears the next level's flag. It
 * then resets the payout flag and destroys its own object.
 */
using UnityEngine;

public class payout : MonoBehaviour {
	public int curlvl;
	// Use this for initialization
	void Start () {
	}
	void Update () {
		
		// Scenes 4 to 11 map to levels 1 to 8; any other scene leaves curlvl unchanged, 0 by
		// default, which pays nothing.
		if(Application.loadedLevel == 4){ 
			curlvl = 1;
				}else if( Application.loadedLevel == 5){
				curlvl = 2;
				}else if ( Application.loadedLevel == 6){
				curlvl = 3;
				}else if (	Application.loadedLevel == 7){
				curlvl = 4;
				}else if (Application.loadedLevel == 8){
				    curlvl = 5;
				}else if( Application.loadedLevel == 9 ){
				    curlvl = 6;	
				}else if( Application.loadedLevel == 10){
				   curlvl = 7;
				}else if (Application.loadedLevel == 11){
				   curlvl = 8;	
			}
		if(PlayerPrefs.GetInt("payout") == 1 ){
		// The reward grows with the square: level 3 pays 3*3*1000 = 9000, and level 8 pays 64000.
		gamecontrol.control.cash = gamecontrol.control.cash + (curlvl * curlvl * 1000);
			// Level 8 has no following flag, so it only gets cash.
			if(curlvl == 1){
				   gamecontrol.control.level2 = false;
						}
			if(curlvl == 2){
				gamecontrol.control.level3 = false;
			}
			if(curlvl == 3){
				gamecontrol.control.level4 = false;
			}
			if(curlvl == 4){
				gamecontrol.control.level5 = false;
			}
			if(curlvl == 5){
				gamecontrol.control.level6 = false;
			}	
			if(curlvl == 6){
				gamecontrol.control.level7 = false;
			}
			if(curlvl == 7){
				gamecontrol.control.level8 = false;
			}
			// Resetting the stored flag and destroying this object end the payout; without the
			// reset, the flag would still read 1 the next time a payout object runs.
			PlayerPrefs.SetInt("payout", 0);
			Destroy (this.gameObject);
		}
	}
	void OnDestroy(){
	}
}
