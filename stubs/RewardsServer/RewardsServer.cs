// Stand-in for the rewards server that Ralnolor posts to (an ad-type service): token.php grants
// access tokens, rewards/list.php offers the catalogue's rewards the posted points can pay for,
// rewards/redeem.php redeems one. It listens on 127.0.0.1 and the port it is given, and reads its
// catalogue from rewards.json beside it. Run: dotnet run --project stubs/RewardsServer -- PORT
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

public sealed class RewardsServer : IDisposable
{
	public record Reward(string image_url, int points, string cashback);

	readonly HttpListener listener = new HttpListener();
	readonly Dictionary<string, Reward> catalogue;
	readonly HashSet<string> tokens = new HashSet<string>();
	/// <summary>How many reward lists it has served.</summary>
	public int listsServed;

	public RewardsServer(int port)
	{
		catalogue = JsonSerializer.Deserialize<Dictionary<string, Reward>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "rewards.json")));
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(Serve);
	}

	public static int Main(string[] args)
	{
		using var server = new RewardsServer(args.Length > 0 ? int.Parse(args[0]) : 5080);
		Console.WriteLine("Rewards server on " + server.listener.Prefixes.First() + "; stop it with Ctrl+C.");
		Task.Delay(Timeout.Infinite).Wait();
		return 0;
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			var form = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
			var fields = form.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
				.ToDictionary(p => WebUtility.UrlDecode(p[0]), p => WebUtility.UrlDecode(p.Length > 1 ? p[1] : ""));
			var (status, body) = Answer(context.Request.Url.AbsolutePath, fields);
			var bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body));
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			await context.Response.OutputStream.WriteAsync(bytes);
			context.Response.Close();
		}
	}

	(int, object) Answer(string path, Dictionary<string, string> form)
	{
		string Field(string name) => form.TryGetValue(name, out var v) ? v : "";
		if (path == "/token.php")
		{
			if (Field("client_id") == "" || Field("client_secret") == "" || Field("grant_type") != "client_credentials")
				return (400, new { error = "invalid_client" });
			string token = Guid.NewGuid().ToString("N");
			lock (tokens) tokens.Add(token);
			return (200, new { access_token = token, expires_in = 3600 });
		}
		lock (tokens)
			if (!tokens.Contains(Field("access_token"))) return (401, new { error = "invalid_token" });
		float.TryParse(Field("points"), NumberStyles.Float, CultureInfo.InvariantCulture, out float points);
		if (path == "/rewards/list.php")
		{
			listsServed++;
			int.TryParse(Field("limit"), out int limit);
			var offers = catalogue.Where(r => r.Value.points <= points).Take(limit).ToDictionary(r => r.Key, r => r.Value);
			return (200, offers.Count == 0 ? new { valid = "0" } : new { valid = "1", rewards = offers });
		}
		if (path == "/rewards/redeem.php")
			return (200, catalogue.TryGetValue(Field("id"), out var reward) && reward.points <= points
				? new { valid = "1", deducted = reward.points } : (object)new { valid = "0" });
		return (404, new { error = "not_found" });
	}

	public void Dispose() => listener.Close();
}
