/*
 * Swings a needle back and forth: it tilts by -5 degrees, then ping-pongs toward z 5 every 0.7
 * seconds.
 */
using UnityEngine;
using TouchScript.Gestures;

public class niddle : MonoBehaviour {
	
	
	void Start () {
		
		gameObject.transform.Rotate (new Vector3 (0, 0, -5));


		// If the object starts at z 0, this gives a 10 degree swing from -5 to 5.
		iTween.RotateTo (gameObject, iTween.Hash ("z", 5, "loopType", iTween.LoopType.pingPong, "time", 0.7f,"easeType", iTween.EaseType.linear));
		
	}
	

	void Update () {
		
	}
}
