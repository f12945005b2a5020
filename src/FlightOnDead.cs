using UnityEngine;

public class FlightOnDead : MonoBehaviour {

	// Called when the flight is shot down; killer is what shot it, or null.
	public virtual void OnDead(GameObject killer){
		Destroy(gameObject); //remove the dead flight from the scene
	}
}
