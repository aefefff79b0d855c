/*
 * Lowers the linked Health by its default step on each collision whose relative speed exceeds the
 * threshold, and logs every collision's speed and the other collider's name.
 */
using UnityEngine;

public class BodyCollision : MonoBehaviour {

	public Health _health;

    public float _CollisionForceThreshould = 1;
	// Use this for initialization
	void Start () {
		
	}
	
    public void OnCollisionEnter(Collision collision){
        Vector3 vec = collision.relativeVelocity;
        if(vec.magnitude>_CollisionForceThreshould){
            _health.DecreaseHealth();

        }

        Debug.Log("HitCollision: Relitive velocity"+ vec.magnitude +"Collider Name " +collision.collider.name +" Our Collider:");
    }


}
