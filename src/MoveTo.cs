using UnityEngine;

public class MoveTo : MonoBehaviour {
    
    
    void Start () {
    
    }
    /// <summary>
    /// Moves the given object to X,Y after the delay; iTween then calls oncompletefunction on obj.
    /// </summary>
    public void Moveto (GameObject objectToMove, float X, float Y, float time, float delaytime,iTween.EaseType easingEffect,string oncompletefunction,GameObject obj) {
		iTween.MoveTo   (objectToMove,iTween.Hash("x",X, "y",Y, "time",time, "delay",delaytime, "easetype", easingEffect,"oncomplete",oncompletefunction,"oncompletetarget",obj));
    }
        
    
    void Update () {
    
    }
}
