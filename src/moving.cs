using UnityEngine;

public class moving : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 0.5 units along local minus Z per frame, so speed depends on frame rate.
		transform.Translate(0,0,-0.5f);
	
	}
}
