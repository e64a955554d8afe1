// Stands in for TwitterKit (TwitterKit.Unity), the Twitter sign-in and compose service: log-in always fails,
// so there is never a session and nothing is posted. The session and error types are the game's own
// (src/TwitterKit/Unity/TwitterSession.cs); compiled into Assembly-CSharp beside them.
using System;
using System.Collections.Generic;

namespace TwitterKit.Unity
{
	public class AuthToken
	{
		public AuthToken(string token, string secret) { this.token = token; this.secret = secret; }

		public string token { get; private set; }
		public string secret { get; private set; }

		internal Dictionary<string, object> ToDictionary()
		{
			return new Dictionary<string, object> { { "token", token }, { "secret", secret } };
		}
	}

	public static class Twitter
	{
		public static TwitterSession Session { get { return null; } }

		public static void Init() { }

		public static void LogIn(Action<TwitterSession> successCallback, Action<ApiError> failureCallback)
		{
			if (failureCallback != null) failureCallback(new ApiError(-1, "Twitter log-in is not available"));
		}

		/// <summary>
		/// This always fails here, while TwitterKit opens its compose view.
		/// </summary>
		public static void Compose(TwitterSession session, string imageUri, string text, string[] hashtags, Action<string> successCallback, Action<ApiError> failureCallback, Action cancelCallback)
		{
			if (failureCallback != null) failureCallback(new ApiError(-1, "Twitter is not available"));
		}
	}
}
