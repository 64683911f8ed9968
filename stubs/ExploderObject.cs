// Stand-in for the Exploder asset's mesh-shattering component, which is not to be had here. It
// shatters nothing: Explode() prints where it goes off and with what radius.
using System;
using UnityEngine;

public class ExploderObject : MonoBehaviour {
	public float Radius;

	public void Explode () => Console.WriteLine ($"Exploder goes off at {transform.position} radius {Radius}");
}
