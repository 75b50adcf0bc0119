// Stand-in for the Facebook sign-in service (not its SDK): nobody is signed in unless the environment
// variable FB_LOGGED_IN is 1 or a test sets IsLoggedIn. MiniJSON's parser hands on to System.Text.Json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public static class FB
{
	static bool? loggedIn;

	public static bool IsLoggedIn
	{
		get { return loggedIn ?? Environment.GetEnvironmentVariable("FB_LOGGED_IN") == "1"; }
		set { loggedIn = value; }
	}
}

namespace Facebook.MiniJSON
{
	public static class Json
	{
		/// <summary>Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;; invalid text gives null.</summary>
		public static object Deserialize(string json)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
					return Value(doc.RootElement);
			}
			catch (Exception)
			{
				return null;
			}
		}

		static object Value(JsonElement e)
		{
			long whole;
			switch (e.ValueKind)
			{
				case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
				case JsonValueKind.Array: return e.EnumerateArray().Select(Value).ToList();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: return e.TryGetInt64(out whole) ? (object)whole : e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
