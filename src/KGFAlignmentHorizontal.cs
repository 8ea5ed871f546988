/// <summary>
/// Horizontal alignment: Left, Middle or Right, numbered 0 to 2.
/// </summary>
public enum KGFAlignmentHorizontal {
	Left = 0,
	Middle = 1,
	Right = 2,
}
