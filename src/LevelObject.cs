/*
 * Marks an objective and announces, through two static events each carrying this object, when it
 * is entered and when it is completed. Its flags tell listening levels whether it ends a chain and
 * whether it should be removed.
 */
using UnityEngine;
using Z;

public class LevelObject : MonoBehaviour {

    public bool isLastObjective = false;
    public bool destroyOnAchievement = true;
    public string ObjectiveText = "test objective text";

    public static event System.Action < GameObject > Objective_triggered;
    public static event System.Action < GameObject > Objective_Complete;
    
	// Use this for initialization
	void Start () {
        Debug.Log("LevelObject Start() called");
		
	}

    /// <summary>
    /// The argument is not used; listeners always receive this component's own GameObject.
    /// </summary>
    public void TriggerEnter(GameObject thisObject){
        if (Objective_triggered != null){
            Objective_triggered(this.gameObject);
        }
    }

    public void ObjectiveCompleted(){
        Debug.Log("LevelObject --> ObjectiveCompleted()");
        if (Objective_Complete != null){
            Objective_Complete(this.gameObject);
        }
    }
	
}
