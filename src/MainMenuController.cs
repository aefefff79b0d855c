/*
 * Shows the high score, coins and best distance from GameManager in whichever text fields are
 * assigned, and refreshes them each time the menu is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Z;

public class MainMenuController : MonoBehaviour {

	public Text _scoreText;
	public Text _CointText;
	public Text _DistanceText;
	void OnEnable () {
		
		if (_scoreText!= null){
			_scoreText.text = GameManager.Instance.HighScore.ToString();
		}
		if (_CointText!= null){
			_CointText.text = GameManager.Instance.Coins.ToString();
		}
		if (_DistanceText!= null){
			_DistanceText.text = GameManager.Instance.MaximumDistance.ToString();
		}
	}
	
	
}
