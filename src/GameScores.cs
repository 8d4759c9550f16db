/*
 * Counts a level's kills, headshots and reward; CharacterDamage adds one kill per death.
 */
using UnityEngine;

public class GameScores : MonoBehaviour {
	public int kills;
	public int headshots;
	public int reward;
}
