/*
 * Counts a clock down each frame and shows it as minutes and seconds, turning red with audio under
 * ten seconds. Under one second it shows the game-over panel and freezes time. RewardedTime clears
 * that state with twenty seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Timer : MonoBehaviour
{
    public static Timer Instance;
    public Text TimeContainerTextbox;
    public float timeLeft;
    private int minutes;
    private int seconds;
    public bool isGameOver;
    public GameObject gameOverPanel;

    private void Start()
    {
        // Only the first Timer whose Start runs becomes Instance.
        if(Timer.Instance== null)
        {
            Timer.Instance = this;
        } 
    }
    
    public void RewardedTime()
    {
        gameOverPanel.SetActive(false);
        isGameOver = false;
        timeLeft = 20;
        // Undoes the freeze set when the clock ran out.
        Time.timeScale = 1;
    }


    void Update()
    {
        if(isGameOver)
        {
            return;
        }
        
        
        timeLeft-=Time.deltaTime;
        // Truncation: 65.9 gives 65, shown as "1:5" since seconds aren't padded.
        int wholeSeconds = (int)timeLeft;
        minutes = wholeSeconds / 60;
        seconds = wholeSeconds % 60;

        TimeContainerTextbox.text = "Time Left "+minutes+":"+seconds;
        TimeContainerTextbox.color = Color.white;
        if(timeLeft<10.0f)
        {
            TimeContainerTextbox.color = Color.red; 
            GetComponent<AudioSource>().enabled =true;
        }
        // Below one second the display would read 0:0, so it is cleared instead.
        if(timeLeft<1.0f)
        {
            TimeContainerTextbox.text = string.Empty;
            gameOverPanel.SetActive(true); //Game Over Screen
            Time.timeScale = 0;
            isGameOver = true;

            GetComponent<AudioSource>().enabled =false;

        }
    }
}
