/*
 * Mode choice screen where night mode unlocks once the best distance reaches the night item's
 * price, which also hides the lock image. Day always loads scene 1; night loads it only when
 * unlocked and otherwise shows the lock dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Z{
	public class ModeSelection : MonoBehaviour {

		public Item _dayMode;
		public Item _nightMode;

		public Image _LockImage;
		public GameObject _LockDlg;
		public Text _LockDLgText;
		public Text _MaximumDistanceText;

		private float _distanceCovered;

		void OnEnable(){
			_distanceCovered = GameManager.Instance.MaximumDistance;
			if (_nightMode.price<=_distanceCovered){
				_LockImage.gameObject.SetActive(false);
			}
			UpdateUI();
		}

		public void DayMode(){
			GameManager.Instance.gameMode = GameMode.day_mode;
			SceneManager.LoadScene(1);		
		}

		public void NightMOde(){
			if (_nightMode.price<=_distanceCovered){
				GameManager.Instance.gameMode = GameMode.night_mode;
				SceneManager.LoadScene(1);
			}
			else{
				// show Lock Dlg
				_LockDlg.SetActive(true);
			}
		}
	
		void UpdateUI(){
			//Update Distance;
			_MaximumDistanceText.text = _distanceCovered.ToString();
			// Fixed text, independent of the night item's price.
			_LockDLgText.text ="1000 Meter";

		}

	}
}
