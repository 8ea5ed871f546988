/// <summary>
/// Vertical alignment: Top, Middle or Bottom, numbered 0 to 2.
/// </summary>
public enum KGFAlignmentVertical {
	Top = 0,
	Middle = 1,
	Bottom = 2,
}
