/*
 * Level whose objectives must be completed in child order. Each completion moves the index to the
 * next child. The last objective sets the index to -1 and completes the level, after which
 * getCurrentObjective returns null.
 */
using UnityEngine;

public class LinkedLevels : Level {

    GameObject currentNode;
    int currentNodeIndex;

    protected override void Start()
    {
         Debug.Log ("LinkedLevels --> Start ()");
         base.Start();
    }


    // Update is called once per frame
    void Update()
    {

    }

    protected override void objectiveCallBack(GameObject obj){
        Debug.Log("LinkedLevels--> objectiveCallBack objective:"+obj.name);
        LevelObject lo = obj.GetComponent<LevelObject>();
        if(lo.isLastObjective){
            Debug.Log("LinkedLevels --> Last objective");
            // -1 marks the chain as finished.
            currentNodeIndex = -1;
            levelCompleted();
        }
        else{
            currentNodeIndex++;
        }
        // call base class method
        base.objectiveCallBack(obj);
    }

   public GameObject getCurrentObjective(){

       Debug.Log("Current Index Value"+currentNodeIndex);
       // The index starts at 0, so before any completion the first child is current.
       if (currentNodeIndex >= 0 && objectives[currentNodeIndex]!= null)
        return objectives[currentNodeIndex];
        
        return null;
    }
    
}
