using UnityEngine;

/// <summary>
/// Progress kept across scenes: cash, the selected vehicle, and the level and vehicle flags (true
/// means locked, or not bought yet). The first instance becomes control and survives level loads;
/// any later one destroys itself.
/// </summary>
public class gamecontrol : MonoBehaviour {
	public static gamecontrol control;
	public int cash;
	public int selected;
	public bool level2 = true;
	public bool level3 = true;
	public bool level4 = true;
	public bool level5 = true;
	public bool level6 = true;
	public bool level7 = true;
	public bool level8 = true;
	public bool car2 = true;
	public bool car3 = true;
	public bool car4 = true;

	void Awake () {
		if (control == null) {
			DontDestroyOnLoad (gameObject);
			control = this;
		} else if (control != this) {
			Destroy (gameObject);
		}
	}
}
