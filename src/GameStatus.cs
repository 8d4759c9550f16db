/// <summary>
/// States handed to LevelControl.GameStatusChange; the level's buttons send Pause, Resume, Restart
/// and Playing.
/// </summary>
public enum GameStatus {
	Playing,
	Objective,
	Pause,
	Resume,
	Restart,
	Clear,
	Failed
}
