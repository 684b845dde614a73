// The caller's part for the Ralnolor rewards SDK: a console rewards UI handed in by SetInterface,
// and the rewards command (points added, offers fetched and shown, the first one redeemed).
using System;
using System.Collections.Generic;
using System.Linq;
using BelleTor;
using UnityEngine;

public class ConsoleRewardsUI : RalnolorInterface
{
	public Action<string> print = Console.WriteLine;
	public string email;
	public Dictionary<string, Ralnolor.RewardInformation> shown;
	public bool? redeemed;

	public override void Show(Dictionary<string, Ralnolor.RewardInformation> rewards)
	{
		shown = new Dictionary<string, Ralnolor.RewardInformation>(rewards);
		foreach (var r in rewards.Values) print("offer " + r.key + ": " + r.pointCost + " points, cashback " + r.cashback + ", " + r.imageUrl);
	}
	public override void Hide() => shown = null;
	public override void SetAppreciationText(string text) => print("\"" + text + "\"");

	public override void RedeemClicked()
	{
		if (!IsValidEmail(email)) { OnRedeemError("Please enter a valid email address."); return; }
		Ralnolor.Main.SetUserField(Ralnolor.UserField.Email, email);
		Ralnolor.Main.Redeem(shown.Values.First());
	}
	public override void OnRedeemError(string errorMessage) { redeemed = false; print("redeem failed: " + errorMessage); }
	public override void OnRedeemSuccess() { redeemed = true; print("redeemed " + shown.Values.First().key); }
}

public static class Rewards
{
	/// <summary>The SDK on an object as a game would put it, with the console UI handed in.</summary>
	public static (Ralnolor, ConsoleRewardsUI) Start(Action<string> print, string clientID = "example-game", string clientSecret = "example-secret")
	{
		var sdk = Scene.Add<Ralnolor>(Scene.Make("Ralnolor"), r => { r.clientID = clientID; r.clientSecret = clientSecret; r.appreciationTexts = new[] { "Thanks for playing!", "Well driven!" }; });
		var ui = Scene.Add<ConsoleRewardsUI>(Scene.Make("RewardsUI"), u => u.print = print);
		sdk.SetInterface(ui);
		Engine.Step();
		return (sdk, ui);
	}

	public static int Run(string points, string email, Action<string> print)
	{
		Engine.Reset();
		var (sdk, ui) = Start(print);
		ui.email = email;
		sdk.add(points);
		print("points: " + sdk.get());
		sdk.reward_user();
		for (int i = 0; i < 10 && ui.shown == null; i++) Engine.Step();
		if (ui.shown == null) { print("no offers"); return 1; }
		ui.RedeemClicked();
		for (int i = 0; i < 10 && ui.redeemed == null; i++) Engine.Step();
		print("points left: " + sdk.get());
		return ui.redeemed == true ? 0 : 1;
	}
}
