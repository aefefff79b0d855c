/*
 * Counts a per-level time limit down and ends the round as a failure when it runs out. It shows
 * the remaining time as text and as a fill bar. Start makes sure a level number is saved before
 * reading it to choose the limit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class GameTime : MonoBehaviour
{
    // Use this for initialization
    public float levelTime;
    public float levelTimeRemaining;
    float minutes;
    float seconds;
    float hours;  
    public Text timeText; 
    public Image timeBar;       
    public bool timeEnabled=true;
    public GamePlayManager _gamePlayManager;
    //  Time Per Level
    public float[] secondsPerLevel ={  120, 130, 140, 150, 160, 170 , 180, 190,200 , 210 , 220 };
    void Start ()
    {       
        // A missing key reads as 0, which would index secondsPerLevel at -1 in setLevelTime, so
        // level 1 is stored first.
        if(PlayerPrefs.GetInt(GameConstants.keyForLevel) == 0 ){
            PlayerPrefs.SetInt(GameConstants.keyForLevel,1);
            PlayerPrefs.Save();
        }
        if(timeText == null)
        timeText = gameObject.GetComponent<Text>();
        setLevelTime();      
         }

         private void OnEnable()
         {
            timeEnabled = true;
         }
            

     public void AddTime(int Seconds){
         levelTimeRemaining += Seconds;
         }

         private void OnDisable()
         {
             timeEnabled = false;
         }

         // Update is called once per frame
         void Update ()
    {   
              
        if (timeEnabled)
        {
            levelTimeRemaining -= Time.deltaTime;
        }
        if (levelTimeRemaining <= 0 )
        {
            timeEnabled = false;
            _gamePlayManager.GameOver(GameOverState.Fail);
        }
        calculateTimeValeus();
        string timeStr = string.Empty;
        // Hours and minutes appear only when above 1. For example 125.37 seconds left gives
        // minutes 2.09 and seconds 5.37, so the text reads "2:5:37".
        if(hours > 1)
        timeStr += (int)hours + ":";
        if(minutes > 1)
            timeStr += (int)minutes + ":";
        timeStr +=(int)seconds + ":";
        int partSeconds = FractionalPart(levelTimeRemaining);
        timeStr += partSeconds;
        timeText.text = timeStr; 
        // scale bar;
        ScaleBar();
    }

   

    /// <summary>
    /// Formats with at most two decimals in invariant culture, so the separator is always a dot,
    /// then parses the digits after it; 125.3 gives 3, while 125.999 rounds to "126" and gives 0.
    /// </summary>
    int FractionalPart(double n)
    {
        string s = n.ToString("0.##",System.Globalization.CultureInfo.InvariantCulture);
        return s.Contains(".") ? int.Parse(s.Substring(s.IndexOf(".") + 1)) : 0;
    }

    void calculateTimeValeus(){
        minutes = levelTimeRemaining/60;
        hours = minutes/60;
        seconds = levelTimeRemaining%60;
    }

    void ScaleBar(){
        if(timeBar!=null){
            // Remaining over total, so 60 of 120 seconds fills half the bar.
            timeBar.fillAmount = levelTimeRemaining/levelTime;

        }
    }

    void setLevelTime(){
       int currentLevelNumber = PlayerPrefs.GetInt(GameConstants.keyForLevel);
        // Level numbers are 1-based; any level past the table's end, for example 15 with 11
        // entries, uses the last entry of 220 seconds.
        if(currentLevelNumber <=secondsPerLevel.Length)
        levelTime = secondsPerLevel[currentLevelNumber-1];
        else
        levelTime = secondsPerLevel[secondsPerLevel.Length-1];
      levelTimeRemaining = levelTime;
        // Also saves the chosen limit in whole seconds under its own key.
        PlayerPrefs.SetInt("Time", (int)levelTime);
    }

}
