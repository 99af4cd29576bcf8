/*
 * Jelly wobble: an elastic ping-pong to 0.9×1 scale, and on each completion callback scaleeffect
 * starts a slower ping-pong toward 1×0.9.
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour {
	
	void Start () {


		// oncompletetarget sends the callback to this object, where scaleeffect lives.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.9f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic,
		                                      "loopType",iTween.LoopType.pingPong,"oncomplete","scaleeffect","oncompletetarget",gameObject));
	}

	void scaleeffect(){
		
		// The 0.8 second time makes this second squash slower than the first.
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",0.9f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,
		                                      "loopType",iTween.LoopType.pingPong));
		
	}
	void Update () {

		
	}
}
