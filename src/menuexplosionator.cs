/*
 * Handles hits by tagged objects; once enough hits have landed, it adds one to the "score"
 * PlayerPrefs value, spawns a copy of the "Boom"-tagged object here, and moves the scene object
 * named "Exploder" here and calls Explode on it. Hit counters belong to this component, so hits
 * from different objects with the same tag add up.
 */
using UnityEngine;

public class menuexplosionator : MonoBehaviour {
	public GameObject explosion;
	public int buggydamage;
	public int bangerdamage;
	// Use this for initialization
	void Start () {
		// This overwrites any explosion set in the inspector with the first object found by tag at
		// start.
		explosion =GameObject.FindWithTag ("Boom");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision)
	{	
		if (collision.gameObject.tag == "banger") {
			// Hits one to five raise the counter from 0 to 5; the sixth sees 5 > 4, explodes and
			// resets it.
			if(bangerdamage > 4){
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 1);
				Instantiate(explosion,this.transform.position,this.transform.rotation);
				var ex = GameObject.Find("Exploder").GetComponent<ExploderObject>();
				ex.Radius = 8;
				ex.gameObject.SetActive (true);
				ex.transform.position = transform.position;
			ex.Explode();
			bangerdamage= 0;
			}else{
				bangerdamage++;	
			}
		}
		if (collision.gameObject.tag == "buggy") {
			// Counts go 0, 1, 2, so the third buggy hit explodes.
			if(buggydamage >=2 ){
				PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 1);
				Instantiate(explosion,this.transform.position,this.transform.rotation);
				var ex = GameObject.Find("Exploder").GetComponent<ExploderObject>();
				ex.Radius = 8;
				ex.gameObject.SetActive (true);
				ex.transform.position = transform.position;
				ex.Explode();
				buggydamage= 0;
			}else{
				buggydamage++;
			}
		}
		// Tractor and garbage hits have no counter and explode every time.
		if (collision.gameObject.tag == "tractor") {
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 1);
			Instantiate(explosion,this.transform.position,this.transform.rotation);
			var ex = GameObject.Find("Exploder").GetComponent<ExploderObject>();
			ex.Radius = 8;
			ex.gameObject.SetActive (true);
			ex.transform.position = transform.position;
			ex.Explode();
		}

		if (collision.gameObject.tag == "garbage") {
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 1);
			Instantiate(explosion,this.transform.position,this.transform.rotation);
			var ex = GameObject.Find("Exploder").GetComponent<ExploderObject>();
			// Garbage uses radius 20, where the other tags use 8.
			ex.Radius = 20;
			ex.gameObject.SetActive (true);ex.transform.position = transform.position;
			ex.Explode();
		}	
	}
	}
