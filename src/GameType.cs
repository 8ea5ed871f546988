/// <summary>
/// Marks a game as 3D, which is the default at 0, or as 2D.
/// </summary>
public enum GameType {
	Game3D = 0,
	Game2D = 1,
}
