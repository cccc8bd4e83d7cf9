// Stand-in for the Facebook SDK for Unity (namespace Facebook): no network is reached. It answers as the
// Facebook account written in account.json beside it (its profile and its friends' ids), read at each call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace Facebook
{
	public enum HttpMethod { GET, POST, DELETE }

	public class FBResult
	{
		public string Error;
		public string Text;
	}

	public static class FB
	{
		public static string accountFile = Path.Combine(AppContext.BaseDirectory, "Facebook", "account.json");
		private static int posts;

		public static bool IsLoggedIn { get; private set; }

		private static JsonObject Account()
		{
			return JsonNode.Parse(File.ReadAllText(accountFile)).AsObject();
		}

		private static void Answer(Action<FBResult> callback, JsonObject answer)
		{
			callback(new FBResult { Text = answer.ToJsonString() });
		}

		public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse)
		{
			onInitComplete();
		}

		public static void Login(string scope, Action<FBResult> callback)
		{
			IsLoggedIn = true;
			Answer(callback, new JsonObject { ["access_token"] = Guid.NewGuid().ToString("N"), ["access_token_expires_at"] = DateTime.UtcNow.AddDays(60).ToString("o") });
		}

		public static void Logout()
		{
			IsLoggedIn = false;
		}

		// "me?fields=a,b": the account's id and the fields asked for.
		public static void API(string query, HttpMethod method, Action<FBResult> callback)
		{
			JsonObject account = Account();
			JsonObject answer = new JsonObject { ["id"] = account["id"].DeepClone() };
			foreach (string field in query.Substring(query.IndexOf("fields=") + 7).Split(',').Where(f => account[f] != null))
			{
				answer[field] = account[field].DeepClone();
			}
			Answer(callback, answer);
		}

		// The friend selector: the account's friends less excludeIds, at most maxRecipients of them.
		public static void AppRequest(string message, string[] to, string filters, string[] excludeIds, int? maxRecipients, string data, string title, Action<FBResult> callback)
		{
			IEnumerable<string> friends = Account()["friends"].AsArray().Select(f => (string)f).Except(excludeIds ?? new string[0]).Take(maxRecipients ?? int.MaxValue);
			Answer(callback, new JsonObject { ["request"] = Guid.NewGuid().ToString("N"), ["to"] = new JsonArray(friends.Select(f => (JsonNode)f).ToArray()) });
		}

		public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, Action<FBResult> callback)
		{
			Answer(callback, new JsonObject { ["id"] = (string)Account()["id"] + "_" + ++posts });
		}
	}
}
