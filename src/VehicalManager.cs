/*
 * Keeps at most one listed vehicle active, because every activation first turns all listed
 * vehicles off. Start turns them all off.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour {

	 public ScoreManager smgr;
     public Vehicle[] vehicals;
     public Vehicle currentVehical;


     // Use this for initialization
     void Start () {
		DeativateAllVehicles();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

     public void PauseCurrentVehical(){

     }

      public void resumeCurrentVehical(){
          
      }
     public void DeativateAllVehicles(){
         foreach(Vehicle  vhcl in vehicals) {
            vhcl.Activate(false);
        }
     }

     public void ActivateVehicle(int vehicleIndex){
         DeativateAllVehicles();
         vehicals[vehicleIndex].Activate(true);
         currentVehical = vehicals[vehicleIndex];
     }

     public void ActivateVehicle(Vehicle vhcl){
         // Ten points are added on every call, even when the vehicle is not in the list and
         // nothing is switched.
         smgr.AddScore(10);
        Debug.Log("Activating Vehicle Named:"+ vhcl.name);
         foreach(Vehicle  v in vehicals){
             // Only listed vehicles switch; the loop stops at the first match.
             if (v.Equals(vhcl)){                
                DeativateAllVehicles();
                vhcl.Activate(true);
                currentVehical = vhcl;
                break;
             }
         }
     }

}
