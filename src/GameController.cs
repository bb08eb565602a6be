using UnityEngine;

/// <summary>
/// Holds the game's shared settings.
/// </summary>
public class GameController : MonoBehaviour {
	/// <summary>
	/// How many dice are on the table: 1, 2 or 3. Three is the layout the covers' rules are made for.
	/// </summary>
	public static int DICE_NUMBER = 3;
}
