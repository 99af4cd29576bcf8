/*
 * Tilts the object 5 degrees, then spins it linearly toward -15000 degrees once.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
    
   

    void Start () {

		gameObject.transform.Rotate (new Vector3 (0, 0, 5));

		// -15000 degrees is about 41.7 turns; there is no loop type, so it stops there.
		iTween.RotateTo(gameObject, iTween.Hash("z",-15000f,"speed",20f ,"easeType",iTween.EaseType.linear));

	}
    
    void Update () {
    
    }
}
