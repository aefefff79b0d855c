/*
 * Relays each reported parking to the static VehicleParkedCompleted event, then logs when the area
 * is still not marked parked after listeners have run.
 */
using System;
using UnityEngine;

public class ParkingManager : MonoBehaviour {

    // Use this for initialization
    void Start () {
    }

    void Update () {
    }

    public void VehicleParked(Vehicle m_Vehicle, ParkingArea m_ParkingArea){

        if (ParkingManager.VehicleParkedCompleted != null)
        {
            ParkingManager.VehicleParkedCompleted(m_Vehicle, m_ParkingArea);
        }

        if (!m_ParkingArea.AreaParked){
            Debug.Log("Another Area Parked");
        }
    }

    public static event Action<Vehicle, ParkingArea> VehicleParkedCompleted;



}
