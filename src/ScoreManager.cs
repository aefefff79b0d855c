/*
 * Adds score for the current round, saves a new best to PlayerPrefs as soon as it is reached, and
 * shows the score.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

    public float currentScore;
    public float MaxScore;
    public Text scoreText;
	// Use this for initialization
	void Start ()
    {
        UpdatePersistantScore();
        scoreText.text = currentScore.ToString();
	}

    void UpdatePersistantScore()
    {
        MaxScore = PlayerPrefs.GetFloat("maxscore", 0);
    }
	
    public void AddScore(float score)
    {
        currentScore += score;
        if(currentScore > MaxScore)
        {
            PlayerPrefs.SetFloat("maxscore", currentScore);
            MaxScore = currentScore;
        }
        // The cast drops the fraction, so 12.7 is passed as 12.
        Z.GameManager.Instance.Score = (int)currentScore;
        scoreText.text = currentScore.ToString();
    }

}
