/*
 * Drives an Animator curtain: Close sets isCl, while Open clears it and restarts the Roll state
 * from frame zero.
 */
using UnityEngine;

public class EndCurtain : MonoBehaviour {

	public void Open(){
		GetComponent<Animator> ().SetBool("isCl",false);
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}
	public void Close(){
		GetComponent<Animator> ().SetBool("isCl",true);
	}
	public void PlayRollAnimation(){
		GetComponent<Animator> ().Play ("Roll", -1, 0f);
	}
}
