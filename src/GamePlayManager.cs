/*
 * Pauses, resumes and ends a round by driving Unity's time scale together with the level timer. On
 * game over it records the distance covered and freezes time. It then either advances level
 * progress and shows the success dialog, or shows the failure dialog.
 */
using Z;
using UnityEngine;
using UnityEngine.SceneManagement;


    public class GamePlayManager : MonoBehaviour {

     [SerializeField]
     private bool _gameIsPaued;

        public GameTime  _GameTime;
        public GameObject _SuccessDialouge;
        public GameObject _FailDialouge;

        public DistanceTraved _DistanceTraveled;
     
       public bool PauseGamePlay{

           get{
               return _gameIsPaued;
           }

           // Setting the flag also applies it, so assigning the same value twice reapplies the
           // pause or resume.
           set{
               _gameIsPaued = value;

               if(_gameIsPaued){
                   PauseGame();
               }
               else{
                   ResumeGame();
               }
           }
       }
     

         

         // Use this for initialization
         void Start () {
             // Time scale outlives scene loads, and game over leaves it at 0, so it is set back to
             // 1 when the round starts.
             Time.timeScale = 1;             
         }
         
         void PauseGame(){
             Time.timeScale = 0;
             _GameTime.timeEnabled = false;
         }

         void ResumeGame(){
             Time.timeScale = 1;
             _GameTime.timeEnabled = true;
         }

         // Call Game Over state
         public void GameOver(GameOverState m_GameOverState){
                // Set Last Game Disance covered
            if (_DistanceTraveled!= null)
            {
                GameManager.Instance.Distance =   _DistanceTraveled.distanceCovered ;
            }                           
            _GameTime.timeEnabled = false;
            Time.timeScale = 0;
            if (m_GameOverState == GameOverState.Success){
                // Raises the unlocked level to at least the next level; for example UnlockedLevel
                // 3 and SelectedLevel 5 give 6, while UnlockedLevel 7 stays 7.
                GameManager.Instance.UnlockedLevel = System.Math.Max(GameManager.Instance.UnlockedLevel, GameManager.Instance.SelectedLevel + 1);
                GameManager.Instance.SelectedLevel++;
                _SuccessDialouge.SetActive(true);
            }
            if (m_GameOverState == GameOverState.Fail){
            _FailDialouge.SetActive(true);
            }
         }

         private void Crashed(){
             GameOver(GameOverState.Fail);

         }
 }
