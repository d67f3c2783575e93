/*
 * Sets trigg when a 2D collider tagged wall enters its trigger; Scp173Teleporter reads trigg and
 * clears it.
 */
using UnityEngine;

public class tptrigg : MonoBehaviour
{
    public bool trigg;
    public Scp173Teleporter Teleporter;
    void OnTriggerEnter2D(Collider2D target)
    {
       if (target.tag == "wall")
       {
         trigg = true;
       }
    }
    void Update()
    {

    }
}
