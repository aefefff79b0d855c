using UnityEngine;
using UnityEngine.UI;
public class DistanceUpdater : MonoBehaviour {

	public DistanceTraved distanceScript;
	private float distance=0.0f;
	private Text _text;
	// Use this for initialization
	void OnEnable () {
		_text = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		distance = distanceScript.distanceCovered;
		_text.text = (int)distance + " m";
	}
}
