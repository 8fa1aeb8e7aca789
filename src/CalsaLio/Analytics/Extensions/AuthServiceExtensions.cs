/*
 * Maps the current auth provider to an analytics ID type. anonymous is reported as online, and any
 * unlisted provider as the string NULL.
 */
using CalsaLio.Auth;

namespace CalsaLio.Analytics.Extensions {
	public static class AuthServiceExtensions {
		public static string GetUserIDType(this IAuthService auth) {
			switch (auth.CurrentAuthProvider) {
				case "offline":
					return "offline";
				case "anonymous":
					return "online";
				case "facebook":
					return "facebook";
				default:
					return "NULL";
			}
		}
	}
}
