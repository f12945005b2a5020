using UnityEngine;

public class EnemyDead : FlightOnDead {

    public int ScoreAdd = 250;  //Score enemy given
	// Use this for initialization
	void Start () {

	}
	public override void OnDead(GameObject killer){ //When killed
		// Only kills by an object with PlayerManager score; a null killer is skipped, but base
		// OnDead still runs.
		if(killer && killer.gameObject.GetComponent<PlayerManager>()) //check whether killer is the player
		{
			GameManager game = (GameManager)FindObjectOfType(typeof(GameManager)); //find the GameManager script
			game.AddScore(ScoreAdd); //add score
		}
		base.OnDead (killer);  //call the Base OnDead function

	}
}
