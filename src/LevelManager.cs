/*
 * Keeps only the selected level active under this object and turns level results into game over
 * calls. Awake lists and hides every child, then shows the one matching the selected level. While
 * enabled it listens for any level's completion and reports success.
 */
using UnityEngine;
using Z;

public class LevelManager : MonoBehaviour {

    public GameObject[] levels;
    public GamePlayManager _GamePlayManager;

    GameObject currentLevel;

    void Awake () {

        Debug.Log("start called");
        levels = new GameObject[transform.childCount];
        for (int i  = 0 ; i<transform.childCount ; i++){
            levels[i] =    transform.GetChild(i).gameObject;     
            levels[i].SetActive(false);
        }
        // SelectedLevel is 1-based, so level 3 activates child index 2; a value of 0, or one above
        // the child count, fails the array access.
        ActivateCurrentLevel();
        
	}

    void OnEnable(){
        Debug.Log("enabled called");
        // Subscribed to the static level event, so completion reaches here without a direct
        // reference to the level.
        Level.levelCompletedEvent += levelComplete;
    }

    void ActivateCurrentLevel(){
       int currentLevelNumber =  GameManager.Instance.SelectedLevel;
       Debug.Log("activating level number:"+currentLevelNumber);
        currentLevel = levels[currentLevelNumber-1];
        currentLevel.SetActive(true);
    }

    void setArrow(){
        
    }

    // Update is called once per frame
    void Update () {
		
	}

    private void objectiveTriggerCallBack(GameObject obj){
        Debug.Log("LevelManager --> objectiveTriggerCallBack() - objective Name "+obj.name);
    }

     private void ObjectiveCompletedCallBack(GameObject obj){
     Debug.Log("LevelManager --> ObjectiveCompletedCallBack() - objective Name "+obj.name);
    }

    public void levelComplete(GameObject obj){

        Debug.Log("LevelManager--> levelComplete");
        _GamePlayManager.GameOver(GameOverState.Success);
    }

    /// <summary>
    /// Sends failure down the same game over path as completion, logging the given object's name.
    /// </summary>
    public void levelFailed(GameObject obj){

        Debug.Log("LevelManager--> failed : by :"+ obj.name);
        _GamePlayManager.GameOver(GameOverState.Fail);
    }

    void OnDisable(){
        Level.levelCompletedEvent -= levelComplete;
    }

    public GameObject getCurrentLevel(){
        return currentLevel;
    }

}
