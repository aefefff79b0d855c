/*
 * Shows the coin count when enabled, and again each time GameManager raises its UI update event
 * while this stays enabled.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Z{
	public class UIUpdater : MonoBehaviour {

		public Text _CoinText;

		void OnEnable () {
			GameManager.Instance._UiNeedsUpdate += UpdateUI;
			UpdateUI();
		}

		void OnDisable(){
			GameManager.Instance._UiNeedsUpdate -=UpdateUI ;
		}
		
		void UpdateUI(){
			if(_CoinText){
				_CoinText.text = GameManager.Instance.Coins.ToString();
			}
		}
		
	}
}
