/*
 * Ends the run when the player comes within 5 units of endoor while isEnd is set. It stops the
 * squad animation, activates the end screen and plays sounds chosen by endType.
 */
using UnityEngine;

public class ending : MonoBehaviour {

	public Transform playerTransform;
	public Transform endoor;
	public float plydis;
	public bool rdcFlag;
	public bool isEnd;
	public bool startEnd;
	public mtfanim mtfanim;
	public AudioClip shoot;
	public AudioClip term;
	public AudioClip foundClip;
	private AudioSource audio;

	public EndScreen end;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isEnd) {
			plydis = Vector3.Distance (playerTransform.position, endoor.position);
		}

		// Zeroing plydis and clearing isEnd makes this fire only once, and the > 0 test skips the
		// reset value.
		if (plydis <= 5 && plydis > 0) {
			plydis = 0;
			isEnd = false;
			mtfanim.StopGo ();
			end.isAct = true;
			audio = GetComponent<AudioSource>();
			if (end.endType == 0) {
				audio.PlayOneShot (shoot, 0.7F);
			} else {
				audio.PlayOneShot (foundClip, 0.7F);
			}
			audio.PlayOneShot (term, 0.7F);
		}
	}
}
