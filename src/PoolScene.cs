/*
 * Shows the patient chosen on the selection screen and later its matching doctor, both picked by
 * the string in GeneralClass.character. That string must be exactly "Character1", "Character2" or
 * "Character3"; otherwise nothing is shown or hidden. instance lets HandleAnimation call
 * HandledrCharacter and ResetHandledrCharacter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PoolScene : MonoBehaviour {
	public GameObject Character1;
	public GameObject Character2;
	public GameObject Character3;
	public GameObject drcaracter1;
	public GameObject drcaracter2;
	public GameObject drcaracter3;
    public static PoolScene instance;
	void Start () {
        if(instance == null)
        {
            instance = this;
        }
		// Hides the doctor first, so only the patient is visible when the scene opens.
		ResetHandledrCharacter();
		if(GeneralClass.character == "Character1")
		{
			Character1.SetActive(true);
		}
		else if(GeneralClass.character == "Character2")
		{
			Character2.SetActive(true);

		}
		else if(GeneralClass.character == "Character3")
		{
			Character3.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ShowNextBtn()
	{
        HandledrCharacter();
	}
	void NextBtn()
	{
		print("Next Level...!!!");
		GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = false;
		SceneManager.LoadScene("MiniGame");
	}
    /// <summary>
    /// Activates only the doctor object that matches the current choice; the other two keep their
    /// state.
    /// </summary>
    public void HandledrCharacter()
    {
        
		print("Name == " + GeneralClass.character); 
		if(GeneralClass.character == "Character1")
		{
			drcaracter1.SetActive(true);
		}
		else if(GeneralClass.character == "Character2")
		{
			drcaracter2.SetActive(true);
		}
		else if(GeneralClass.character == "Character3")
		{
			drcaracter3.SetActive(true);
		}
    }
	/// <summary>
	/// Deactivates only the matching doctor, so a doctor activated under an earlier choice stays as
	/// it is.
	/// </summary>
	public void ResetHandledrCharacter()
	{
				if(GeneralClass.character == "Character1")
		{
			drcaracter1.SetActive(false);
		}
		else if(GeneralClass.character == "Character2")
		{
			drcaracter2.SetActive(false);
		}
		else if(GeneralClass.character == "Character3")
		{
			drcaracter3.SetActive(false);
		}
	}
}
