/*
 * Alternates two tk2dSprite objects once per second by swapping which one is opaque and which is
 * fully transparent.
 */
using UnityEngine;

public class TreeEffect : MonoBehaviour {

/// <summary>
/// Both must be assigned in the Inspector and carry a tk2dSprite, or the first swap throws.
/// </summary>
public GameObject Go1,Go2;

    void Start () {

        // Starting here shows Go1 first; the two methods then schedule each other through Invoke.
        DoorOpenActive();

}
    void DoorOpenActive()
    {
        Go1.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
        Go2.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // The method name is passed as a string to Invoke, so renaming either method silently
        // breaks the cycle.
        Invoke("DoorLeftActive", 1f);
    }
    void DoorLeftActive()
    {
        Go2.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        Go1.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        Invoke("DoorOpenActive", 1f);
    }
    void Update () {
    
    }
}
