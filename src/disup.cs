/*
 * Shows butt and butt1 only while dist.Distance is at most 3, and rechecks this on every frame.
 */
using UnityEngine;

public class disup : MonoBehaviour {

	public DistanceTracker dist;
	public GameObject butt;
	public GameObject butt1;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (dist.Distance <= 3) {
			butt.SetActive (true);
			butt1.SetActive (true);
		} else {
			butt.SetActive (false);
			butt1.SetActive (false);
		}
	}
}
