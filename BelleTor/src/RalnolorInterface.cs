/*
 * Abstract base for the rewards UI that Ralnolor calls to show rewards, set the message text and
 * report redeem outcomes.
 */
using UnityEngine;
using System.Collections.Generic;
using BelleTor;
using System.Text.RegularExpressions;

public abstract class RalnolorInterface : MonoBehaviour
{
	public abstract void Show (Dictionary<string, Ralnolor.RewardInformation> rewards);
	public abstract void Hide();
	
	public abstract void RedeemClicked ();
	
	public abstract void OnRedeemError (string errorMessage);
	public abstract void OnRedeemSuccess ();
	
	public abstract void SetAppreciationText (string text);
	
	protected bool IsValidEmail(string strIn)
	{
		// Matches a domain or a bracketed numeric host after the @.
		return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$");
	}
}
