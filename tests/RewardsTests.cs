// The rewards jobs B1-B3: Ralnolor on the engine stand-in against the local rewards server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BelleTor;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a fresh instance for each test, with its own server on a newly picked port, and
/// Dispose stops that server afterwards.
/// </summary>
public class RewardsTests : EngineTest, IDisposable
{
	readonly int port;
	RewardsServer server;
	/// <summary>
	/// Collects every string handed to the callback given to Rewards.Start; the tests read its
	/// first or last entries.
	/// </summary>
	readonly List<string> said = new List<string>();
	readonly Ralnolor sdk;
	readonly ConsoleRewardsUI ui;

	public RewardsTests()
	{
		// Port 0 asks the OS for a free loopback port; the probe is stopped again so the rewards
		// server can bind that same port.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = new RewardsServer(port);
		// Set before Rewards.Start is called, pointing at the probed port.
		Environment.SetEnvironmentVariable("WWW_HOST", "http://127.0.0.1:" + port);
		(sdk, ui) = Rewards.Start(said.Add);
	}

	public void Dispose() => server.Dispose();

	/// <summary>
	/// Tests run this after each request and before asserting on its result.
	/// </summary>
	void Frames() { for (int i = 0; i < 5; i++) Engine.Step(); }

	[Fact]
	public void B1_PointsAddUpAndAreKeptEncrypted()
	{
		sdk.add("100");
		sdk.add("50.5");
		Assert.Equal("150.5", sdk.get());
		// The sum 100 + 50.5 = 150.5 must not appear as plain text in the stored preference.
		Assert.DoesNotContain("150", PlayerPrefs.GetString("ralnolor_score"));
		sdk.SetUserField(Ralnolor.UserField.Email, "a.long.name.for.a.rally.driver.of.the.north@example.org");
		Assert.Equal("a.long.name.for.a.rally.driver.of.the.north@example.org", sdk.GetUserEmail());
		Assert.Equal("{\"version_number\":\"1.0\"}", sdk.UnitySDKInfo());
	}

	[Fact]
	public void B2_OffersWithinThePointsAreShownWithAnAppreciationText()
	{
		sdk.add("250");
		sdk.reward_user(new Dictionary<string, string> { ["limit"] = "2" });
		Frames();
		// With 250 points and a limit of 2, two offers are expected, with coffee at 50 points
		// first.
		Assert.Equal(new[] { "coffee", "music" }, ui.shown.Keys);
		Assert.Equal(50, ui.shown["coffee"].pointCost);
		Assert.Contains(said[0].Trim('"'), sdk.appreciationTexts);
		sdk.reward_user(new Dictionary<string, string> { ["title"] = "Lap record!" });
		Frames();
		Assert.Equal("\"Lap record!\"", said.Last(s => s.StartsWith("\"")));
		// The titled call shows three offers, one more than the limit-2 call before it.
		Assert.Equal(3, ui.shown.Count);
	}

	[Fact]
	public void B2_LimitIsClampedBetweenOneAndFive()
	{
		sdk.add("5000");
		// A limit of 0 yields one offer and a limit of 9 yields five, even with 5000 points
		// available.
		sdk.reward_user(new Dictionary<string, string> { ["limit"] = "0" });
		Frames();
		Assert.Single(ui.shown);
		sdk.reward_user(new Dictionary<string, string> { ["limit"] = "9" });
		Frames();
		Assert.Equal(5, ui.shown.Count);
	}

	[Fact]
	public void B2_CountOnlyCallsBackShowsNothingAndCachesForTheNextFetch()
	{
		sdk.add("400");
		int count = -1;
		sdk.reward_user(true, n => count = n);
		Frames();
		Assert.Equal(4, count);
		Assert.Null(ui.shown);
		sdk.reward_user();
		Frames();
		Assert.Equal(4, ui.shown.Count);
		// The second fetch shows the four offers counted before, while the server has served only
		// one list.
		Assert.Equal(1, server.listsServed);
	}

	[Fact]
	public void B2_SerendipityPostsAHundredOrTheScoreOverride()
	{
		sdk.reward_user(false, true);
		Frames();
		Assert.Equal(new[] { "coffee", "music" }, ui.shown.Keys);
		Assert.True(ui.shown["coffee"].isSerendipitous);
		sdk.reward_user(false, true, new Dictionary<string, string> { ["score"] = "300" });
		Frames();
		Assert.Equal(4, ui.shown.Count);
		// The score override of 300 changes which offers show without changing the stored points,
		// which stay at 0.
		Assert.Equal("0", sdk.get());
	}

	[Fact]
	public void B2_AnUnknownTokenIsRenewedAndTheFetchRetried()
	{
		sdk.add("60");
		sdk.reward_user();
		Frames();
		ui.shown = null;
		// A new server on the same port no longer knows the token from the first fetch, so a 401
		// is logged before the retried fetch shows the one offer within 60 points.
		server.Dispose();
		server = new RewardsServer(port);
		sdk.reward_user();
		Frames();
		Assert.Equal(new[] { "coffee" }, ui.shown.Keys);
		Assert.Contains(Debug.errors, e => e.Contains("401"));
	}

	[Fact]
	public void B2_NoOffersShowNoUI()
	{
		sdk.add("10");
		sdk.reward_user();
		Frames();
		Assert.Null(ui.shown);
	}

	[Fact]
	public void B2_MissingClientIdOrSecretIsReported()
	{
		// A whitespace-only ID counts as missing, as does an empty secret.
		Rewards.Start(said.Add, " ", "secret");
		Rewards.Start(said.Add, "id", "");
		Assert.Contains(Debug.errors, e => e.StartsWith("Missing Client ID"));
		Assert.Contains(Debug.errors, e => e.StartsWith("Missing Client Secret"));
	}

	[Fact]
	public void B3_RedeemDeductsTheCost()
	{
		sdk.add("350");
		sdk.reward_user();
		Frames();
		ui.email = "driver@example.org";
		ui.RedeemClicked();
		Frames();
		Assert.True(ui.redeemed);
		// 350 less a cost of 50 leaves 300.
		Assert.Equal("300", sdk.get());
		Assert.Equal("driver@example.org", sdk.GetUserEmail());
	}

	[Fact]
	public void B3_RefusalAndNetworkErrorReachOnRedeemError()
	{
		sdk.Redeem(new Ralnolor.RewardInformation { key = "ticket", playerScore = 100 });
		Frames();
		Assert.Equal("redeem failed: Error redeeming reward. Please try again later.", said.Last());
		server.Dispose();
		sdk.Redeem(new Ralnolor.RewardInformation { key = "coffee", playerScore = 100 });
		Frames();
		Assert.Equal("redeem failed: Network error", said.Last());
		// The invalid email is rejected without any engine step, so the error is said straight
		// away.
		ui.email = "not an email";
		ui.RedeemClicked();
		Assert.Equal("redeem failed: Please enter a valid email address.", said.Last());
	}
}
