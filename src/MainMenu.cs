/*
 * Slides the main menu elements into place and, on Play, shows an interstitial ad and loads
 * SelectionScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

	public static MainMenu instance;
	static int timer;
	void Start () {
		if(instance == null)
		{
			instance = this;
		}
		// All three tweens last 1 second, so title, character and play arrive together. Only
		// play's tween names a callback, Effects, which is sent to this object.
		iTween.MoveTo(GameObject.Find("title"), iTween.Hash("x", -0.9168108f, "y", 0.5549811f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("character"), iTween.Hash("x", 3.15f, "y", -0.7148402f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("play"), iTween.Hash("x", 0.3810988f, "y", -2.077166f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "Effects", "oncompletetarget", gameObject));
	}
	
	// Update is called once per frame
	void Update () {
		
	    
	}
    void Effects()
    {
        // The niddle component is added to play only after play's slide-in ends.
        GameObject.Find("play").AddComponent<niddle>();
    }
	void Play()
	{
	    AdsManager.Instance.Show_AdmobInterstitial();
		print("Go To Next Level");
		SceneManager.LoadScene("SelectionScene");
	}
}
