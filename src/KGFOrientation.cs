/// <summary>
/// Two orientations, Horizontal at 0 and Vertical at 1.
/// </summary>
public enum KGFOrientation {
	Horizontal = 0,
	Vertical = 1,
}
