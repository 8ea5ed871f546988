/*
 * Ways a click can fail: a bad or unknown URI, the age gate, or an internal error.
 */
namespace ChartboostSDK {
	public enum CBClickError {
		UriInvalid = 0,
		UriUnrecognized = 1,
		AgeGateFailure = 2,
		Internal = 3,
	}
}
