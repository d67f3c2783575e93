/*
 * Copies Player's go1 and go2 flags into the Animator's bools on each frame. When both flags are
 * true, none of the three cases match and the Animator keeps its last values.
 */
using UnityEngine;

public class PlayerAnimator : MonoBehaviour
{
    public plycontr Player;
    void Start()
    {

    }
    void Update()
    {
        if (Player.go1 == true & Player.go2 == false)
        {
          GetComponent<Animator>().SetBool("go1", true);
          GetComponent<Animator>().SetBool("go2", false);
        }
        if (Player.go2 == false & Player.go1 == false)
        {
          GetComponent<Animator>().SetBool("go1", false);
          GetComponent<Animator>().SetBool("go2", false);
        }
        if (Player.go2 == true & Player.go1 == false)
        {
          GetComponent<Animator>().SetBool("go2", true);
          GetComponent<Animator>().SetBool("go1", false);
        }
    }
}
