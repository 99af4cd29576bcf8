using UnityEngine;

public class MoveTo : MonoBehaviour {
    
    
    void Start () {
    
    }
    /// <summary>
    /// Moves the given object to X,Y after the delay; iTween then calls oncompltefunction on obj.
    /// </summary>
    public void Moveto (GameObject gameobjectname, float X, float Y, float time, float delaytime,iTween.EaseType easingEffect,string oncompltefunction,GameObject obj) {
		iTween.MoveTo   (gameobjectname,iTween.Hash("x",X, "y",Y, "time",time, "delay",delaytime, "easetype", easingEffect,"oncomplete",oncompltefunction,"oncompletetarget",obj));
    }
        
    
    void Update () {
    
    }
}
