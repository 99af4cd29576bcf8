/*
 * Spins the object endlessly around z by looping a linear rotation to -1080 degrees, which is
 * three full turns.
 */
using UnityEngine;
using TouchScript.Gestures;

public class LoopRotate : MonoBehaviour {


    void Start () {

		gameObject.transform.Rotate (new Vector3 (0, 0, 0));

		// Speed is given instead of time, so the duration follows from the angle covered.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",45f,"easeType", iTween.EaseType.linear));

	}
        
    
    void Update () {
    
    }
}
