/*
 * Draws an immediate-mode GUI panel: two text labels about iTween and a button that opens the
 * iTween documentation site in the browser.
 */
using UnityEngine;

public class SampleInfo : MonoBehaviour {
    
    void OnGUI () {
        GUILayout.Label("iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.");
        // The horizontal group keeps the second label and the button on one row.
        GUILayout.BeginHorizontal();
        GUILayout.Label("iTween works with C#, JavaScript and Boo. For full documentation and examples visit:");
        // GUILayout.Button returns true only in the frame it is clicked, so the page opens once
        // per click.
        if(GUILayout.Button("http://itween.pixelplacement.com")){
            Application.OpenURL("http://itween.pixelplacement.com");
        }
        GUILayout.EndHorizontal();
    }
    
}
