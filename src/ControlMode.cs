/// <summary>
/// Input modes simple and touch, numbered 1 and 2. A default value of 0 matches neither.
/// </summary>
public enum ControlMode {
	simple = 1,
	touch = 2,
}
