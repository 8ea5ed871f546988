/*
 * Status bar handling modes, numbered 0 to 2: Ignore, RespectButtons and Respect.
 */
namespace ChartboostSDK {
	public enum CBStatusBarBehavior {
		Ignore = 0,
		RespectButtons = 1,
		Respect = 2,
	}
}
