/*
 * Level that counts parked vehicles as collected objectives and completes once the count reaches
 * the required number. It listens to the static parking event while enabled and refreshes the pick
 * and drop UI on each collection.
 */
using UnityEngine;

public class Level_ObjectiveCollect : Level {

    
    private int _collectedObjectives;

   [SerializeField]
   private int _NumberOfObjectives = 1;
   
    public int NumberofObjectives
    {
        get
        {
            return _NumberOfObjectives;
        }

        set
        {
            _NumberOfObjectives = value;
        }
    }
    public int collectedObjectives
    {
        get
        {
            return _collectedObjectives;
        }
        set
        {
             _collectedObjectives = value;
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    void OnEnable(){
        ParkingManager.VehicleParkedCompleted += CheckParking;
    }

    void OnDisable(){
        ParkingManager.VehicleParkedCompleted -= CheckParking;
    }

    void CheckParking(Vehicle m_vhicle, ParkingArea m_parkingArea){
        Debug.Log("[Level_ObjectiveCollect]Vehicle Named:"+m_vhicle.gameObject.name+ " on Area Named:"+m_parkingArea.name);
        // Counts only when the area is not yet marked parked, so an area already marked adds
        // nothing.
        if (!m_parkingArea.AreaParked){
            CollectObjective();
        }
    }

    public void CollectObjective(){
        _collectedObjectives++;
        FindObjectOfType<PickDropManament>().UIneedsUpdate();
        // For example with two required objectives, the second collection raises level completion.
        if (_collectedObjectives >= _NumberOfObjectives){
            levelCompleted();
        }
        
    }

  
}
