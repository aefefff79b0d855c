/*
 * Sums each frame's displacement of the tracked transform into distanceCovered.
 */
using UnityEngine;

public class DistanceTraved : MonoBehaviour {
	public Transform carController;
	public float distanceCovered = 0.0f;
	private Vector3 oldPosition = Vector3.zero;
	
    void Start()
    {
        oldPosition = carController.position;
    }
	// Update is called once per frame
	void Update () {
		distanceCovered += Vector3.Distance (carController.gameObject.transform.position, oldPosition);
		// Reset after measuring, so each frame adds only its own movement.
		oldPosition = carController.gameObject.transform.position;
	}
}
