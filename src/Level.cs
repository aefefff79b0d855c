/*
 * Base level that gathers its children as objectives and listens for objective completions while
 * enabled. It reports its own completion through a static event that carries its GameObject.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
    public GameObject[] objectives;
	public static event System.Action < GameObject > levelCompletedEvent;
	// Use this for initialization
	protected virtual void Start ()
    {
        Debug.Log("Level--> Start ()");
        initilize();
    }

    void OnEnable(){
        // The event is static, so every enabled level hears completions from any objective in the
        // scene.
        LevelObject.Objective_Complete += objectiveCallBack;
    }

    void initilize(){
        Debug.Log("Levels Are being initilized");
        // Objectives follow child order; LinkedLevels indexes this array to find the current
        // objective.
        objectives =  new GameObject[transform.childCount];
        for (int i  = 0 ; i<transform.childCount ; i++){
            objectives[i] =    transform.GetChild(i).gameObject;      
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    protected virtual void objectiveCallBack(GameObject obj){

        Debug.Log("Level--> objectiveCallBack ");
        LevelObject lo = obj.GetComponent<LevelObject>();
        if(lo.destroyOnAchievement){
            Debug.Log("now Destroy the objective");
        }
    }
    

    /// <summary>
    /// Subclasses call this when their goal is met.
    /// </summary>
    protected virtual void levelCompleted(){

        if (levelCompletedEvent!= null){
            // inform Mediator
            levelCompletedEvent(this.gameObject);
        }
    }

    void OnDisable(){
        LevelObject.Objective_Complete -= objectiveCallBack;
     }

}
