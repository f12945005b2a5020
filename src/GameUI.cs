using UnityEngine;

public class GameUI : MonoBehaviour {

	/// <summary>
	/// Static, so it keeps its value across scene loads; the tests reset it.
	/// </summary>
	public static int Mode; //which screen the game interface shows; GameManager sets 5 on a cleared stage and 1 on game over
}
