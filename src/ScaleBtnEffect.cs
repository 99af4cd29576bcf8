/*
 * Makes a button pulse by ping-ponging its scale between its starting size and 1.1 on x and y,
 * with elastic easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

    void Start () {
        // Each half of the pulse takes 0.5 seconds.
        iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,
		                                      "y",1.1f,
		                                      "time",0.5f,
		                                      "easetype",iTween.EaseType.easeOutElastic,
		                                      "loopType",iTween.LoopType.pingPong));
    }
	

}
