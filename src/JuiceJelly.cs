/*
 * Gives the object a jelly wobble: a fast elastic ping-pong scale toward 1×1, and each time that
 * tween reports completion, scaleeffect starts a second ping-pong that squashes y to 0.9.
 */
using UnityEngine;

public class JuiceJelly : MonoBehaviour {
    void Start () {

        iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1f,"time",0.1f,"easetype",iTween.EaseType.easeOutElastic,
        "loopType",iTween.LoopType.pingPong,"oncomplete","scaleeffect","oncompletetarget",gameObject));
    }
    void scaleeffect(){

        iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",0.9f,"time",0.1f,"easetype",iTween.EaseType.easeOutElastic,
        "loopType",iTween.LoopType.pingPong));
    }
        
    void Update () {
    
    }
}
