/*
 * Holds the end-of-scene step: endscene drops the object named "next" into place with a bouncing
 * ease and plays the audio on "task5" and "task4" together.
 */
using UnityEngine;

public class scenefinish : MonoBehaviour 
{
    void Start () 
    {
	
	}
    public void endscene()
    {
		// After the one-second move, iTween calls nexteffect on this object; that method is empty.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.91f, "y", -1.14f, "time", 1f,
		                                                         "easetype", iTween.EaseType.easeOutBounce,
		                                                         "oncomplete", "nexteffect", 
		                                                         "oncompletetarget", gameObject));
		// Both sounds start in the same frame as the move, not after it finishes.
		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
    }
    void nexteffect()
    {
    }
    void next()
    {
    }
    void Update () 
    {
	
	}
}
