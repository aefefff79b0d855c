using UnityEngine;

/// <summary>
/// The trigger of a parking area: while a vehicle stays inside, the area's timer runs; once it has
/// stayed for the area's parkingTime, ParkingManager is told and the area is parked.
/// </summary>
public class ParkingTrigger : MonoBehaviour {

    public ParkingManager _ParkingManager;

    ParkingArea _ParkingArea;
    Vehicle _Vehicle;
    float _timer;

    void Awake () {
        _ParkingArea = GetComponent<ParkingArea>();
    }

    void Update () {
        if (_Vehicle == null || _ParkingArea.AreaParked){
            return;
        }
        _timer += Time.deltaTime;
        _ParkingArea.RunningTimer(_timer);
        if (_timer >= _ParkingArea.parkingTime){
            _ParkingManager.VehicleParked(_Vehicle, _ParkingArea);
            _ParkingArea.AreaParked = true;
        }
    }

    void OnTriggerEnter (Collider other) {
        Vehicle vehicle = other.GetComponent<Vehicle>();
        if (vehicle != null){
            _Vehicle = vehicle;
            _timer = 0;
        }
    }

    void OnTriggerExit (Collider other) {
        if (_Vehicle != null && other.gameObject == _Vehicle.gameObject){
            _Vehicle = null;
            _ParkingArea.StoppingTimer(_timer);
        }
    }
}
