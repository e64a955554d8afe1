/*
 * Serializes a Twitter session to JSON and parses sessions and API errors back from JSON through
 * MiniJSON dictionaries. Serialize builds the nested dictionary in ToDictionary, and Deserialize
 * reads the same keys back, so the key names in both places must stay in step.
 */
using TwitterKit.ThirdParty.MiniJSON;
using System;
using System.Collections.Generic;

namespace TwitterKit.Unity
{
	
	public class TwitterSession
	{
		internal TwitterSession (long id, string userName, AuthToken authToken)
		{
			this.id = id;
			this.userName = userName;
			this.authToken = authToken;
		}
		
		public long id { get; private set; }
		public string userName { get; private set; }
		public AuthToken authToken { get; private set; }

		internal Dictionary<string, object> ToDictionary ()
		{
			Dictionary<string, object> dict = new Dictionary<string, object> ();
			dict.Add ("id", id);
			dict.Add ("user_name", userName);
			// The token nests as its own object. Deserialize expects it under auth_token with
			// token and secret keys.
			dict.Add ("auth_token", authToken.ToDictionary ());
			
			return dict;
		}
		
		internal static string Serialize (TwitterSession session)
		{
			return Json.Serialize (session.ToDictionary ());
		}

		internal static TwitterSession Deserialize (string session)
		{
			// Null or empty text returns null without attempting a parse.
			if (session == null || session.Length == 0) {
				return null;
			}

			Dictionary<string, object> dict = Json.Deserialize (session) as Dictionary<string, object>;
			
			// Convert.ToInt64 accepts whichever boxed numeric type the parser produced for the
			// number.
			long id = Convert.ToInt64 (dict ["id"]);
			string userName = dict ["user_name"] as string;
			Dictionary<string, object> authTokenDict = dict ["auth_token"] as Dictionary<string, object>;
			string token = authTokenDict ["token"] as string;
			string secret = authTokenDict ["secret"] as string;
			
			return new TwitterSession (id, userName, new AuthToken (token, secret));
		} 
	}   
	
	public class ApiError
	{
		internal ApiError (int code, string message)
		{
			this.code = code;
			this.message = message;
		}
		
		public int code { get; private set; }
		public string message { get; private set; }
		internal static ApiError Deserialize (string error)
		{
			// Null or empty text returns null, the same as for sessions.
			if (error == null || error.Length == 0) {
				return null;
			}
			
			Dictionary<string, object> dict = Json.Deserialize (error) as Dictionary<string, object>;
			
			// Converts the code the same way as the session id, narrowed to int.
			int code = Convert.ToInt32 (dict ["code"]);
			string message = dict ["message"] as string;
			
			return new ApiError (code, message);
		}
	}		
}
