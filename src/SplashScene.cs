using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class SplashScene : MonoBehaviour {

    

	// Use this for initialization
	void Start () {
		

		// Waits 3 seconds on the splash screen before opening the main menu.
		Invoke("LoadNextScene", 3f);
	}
	
	void LoadNextScene()
	{
         SceneManager.LoadScene("MainMenu");
    }
	// Update is called once per frame
	void Update () {
		
        
	}
}
