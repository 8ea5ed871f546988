/// <summary>
/// A HUD counts either Increasing, at 0, or Decreasing.
/// </summary>
public enum TypeHud {
	Increasing = 0,
	Decreasing = 1,
}
