/*
 * Objective completed by pushing a set number of tagged blocks into its trigger, each counted
 * block being destroyed. At zero it enables the next object, turns off its own box collider, hides
 * the children of its first child and raises completion. Other entries raise the triggered event.
 */
using UnityEngine;

public class RemoveIceObjective : LevelObject {

    public int NumberOFBlockToRemove;
    public int TotalBlocks;
    public string blockTagToRemove = "block";
   
    public string areaName ="Area 1";
    public string nextAreaName = "Area 2";

    public GameObject next;
	// Use this for initialization
	void Start () {
        // Keeps the starting count, since NumberOFBlockToRemove counts down.
        TotalBlocks = NumberOFBlockToRemove;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider collidedObject){        
         
            if (NumberOFBlockToRemove > 0 && collidedObject.tag == blockTagToRemove)
            {
                NumberOFBlockToRemove--;            
                    Destroy(collidedObject.gameObject);
            }
            // A starting count of 0 completes on the first entry of anything.
            if(NumberOFBlockToRemove == 0){
                Debug.Log("RemoveIceObjective --> calling base.ObjectiveCompleted()");
                if(next!= null){
                    next.SetActive(true);
                }
                gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject ice = gameObject.transform.GetChild(0).gameObject;
                for(int i =0 ; i<ice.transform.childCount; i++){
                    Debug.Log("child name:"+ice.name);
                    ice.transform.GetChild(i).gameObject.SetActive(false);
                }
                ObjectiveCompleted();
            }
            else{
                TriggerEnter(this.gameObject);
            }
      
    }

}
