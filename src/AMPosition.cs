/// <summary>
/// Two screen placements, Top and Bottom, numbered 0 and 1.
/// </summary>
public enum AMPosition {
	Top = 0,
	Bottom = 1,
}
