// Stand-in for the Facebook service: the component the host puts on the object "Singletons",
// receiving FBLinker's messages. It posts and sends nothing; it says what it would.
using System.Collections.Generic;
using UnityEngine;

public class FacebookSingletons : MonoBehaviour
{
	/// <summary>What it would have posted or sent, in order.</summary>
	public readonly List<string> said = new List<string>();

	void Say(string what) { said.Add(what); Debug.Log("Facebook stand-in: " + what); }

	public void CallFBPost() => Say("would post a picture to the player's wall");
	public void CallFBFeed(string message) => Say("would post to the feed: " + message);
	public void CallAppRequestAsFriendSelector() => Say("would send an app request to friends the player picks");
}
