using UnityEngine;

// Marks the player's ship: EnemyDead scores only kills by an object that carries one.
public class PlayerManager : MonoBehaviour {

}
