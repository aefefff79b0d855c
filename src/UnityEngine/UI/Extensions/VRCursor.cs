/*
 * Moves this object with the mouse, publishes its position to VRInputModule, and forwards trigger
 * enter and exit, plus left clicks on the current collider, as pointer events.
 */
using UnityEngine;
namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Extensions/VR Cursor")]
	public class VRCursor : MonoBehaviour
	{		
		public float xSens;
		public float ySens;
		Collider currentCollider;	
		void Update () {
			
			var newPosition = new Vector3();
			newPosition.x = Input.mousePosition.x * xSens;
			// For a mouse at (200, 100) with xSens 0.01 and ySens 0.02, the cursor goes to (2, 1).
			newPosition.y = Input.mousePosition.y * ySens - 1;
			newPosition.z = transform.position.z;			
			transform.position = newPosition;
			VRInputModule.cursorPosition = transform.position;

			if (Input.GetMouseButtonDown(0)) {
				if (currentCollider) {
					VRInputModule.PointerSubmit(currentCollider.gameObject);
				}
			}
		}
		
		void OnTriggerEnter (Collider other) {
			VRInputModule.PointerEnter(other.gameObject);
			currentCollider = other;
		}
		
		/// <summary>
		/// Clears the target whichever collider leaves, so overlapping triggers can leave no click
		/// target.
		/// </summary>
		void OnTriggerExit (Collider other) {
			VRInputModule.PointerExit(other.gameObject);
			currentCollider = null;
		}
	}
}
