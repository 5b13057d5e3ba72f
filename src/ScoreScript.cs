using UnityEngine;

/// <summary>
/// The run's total score.
/// </summary>
public class ScoreScript : MonoBehaviour {

	public int score;
}
