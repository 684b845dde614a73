/*
 * Fetches, shows and redeems point-based rewards from a remote rewards service for the player, and
 * keeps the player's score, email, access token and last reward list in PlayerPrefs. The stored
 * values are encrypted and Base64-encoded. Public reward_user overloads start the FetchRewards
 * coroutine. FetchRewards gets a client-credentials token first when none is valid, then re-runs
 * itself. It fills the shared rewards dictionary through ProcessRewards and hands that dictionary
 * to the assigned RalnolorInterface. Redeem posts one chosen reward back and lowers the stored
 * score by what the server deducted. SetInterface must be called before rewards can be shown or
 * redeemed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using SimpleJSON_Ralnolor;

namespace BelleTor
{
		
	public class Ralnolor : MonoBehaviour {
			
		public string clientID;
		public string clientSecret;
		/// <summary>
		/// Pool of messages; DisplayRewardsUI picks one at random when the caller supplies no
		/// "title" override.
		/// </summary>
		public string[] appreciationTexts;

		private const string redeem_url = "https://api.rewards.example/rewards/redeem.php";
		private const string token_url = "https://api.rewards.example/token.php";
		private const string list_url = "https://api.rewards.example/rewards/list.php";
	
		/// <summary>
		/// One slot per UserField member (8 members, 8 slots), indexed by casting the enum value;
		/// unset slots stay null and are skipped when forms are built.
		/// </summary>
		private string[] userFields = new string[8];
		/// <summary>
		/// Rebuilt from scratch by every ProcessRewards call and passed directly to the interface's
		/// Show.
		/// </summary>
		private Dictionary<string, RewardInformation> rewards = new Dictionary<string, RewardInformation>();
		
		/// <summary>
		/// Unix epoch in UTC, the base for both the seconds and the milliseconds timestamps.
		/// </summary>
		private static readonly System.DateTime Jan1st1970 = new System.DateTime (1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

		/// <summary>
		/// Password, salt and IV together fix the single key and IV used by Encrypt and Decrypt, so
		/// changing any of them makes every previously stored PlayerPrefs value unreadable.
		/// </summary>
		private const string passwordHash = "YOUR_PASSWORD_HASH";
		private const string saltKey = "YOUR_SALT_KEY";
		private const string VIKey = "YOUR_16_CHAR_IV_";
		/// <summary>
		/// Prepended to every PlayerPrefs key this class reads or writes.
		/// </summary>
		private const string playerPrefsPrefix = "ralnolor_";
		
		private bool logging = false;

		private RalnolorInterface ralnolorInterface;
		
		private const int rewardsLimit = 5;
		
		private const string versionNumber = "1.0";

		/// <summary>
		/// Set in Awake, so it points at whichever instance awoke last.
		/// </summary>
		public static Ralnolor Main;
		
		#region Public methods
		
		/// <summary>
		/// The score is stored encrypted; a missing key reads as 0. The setter clamps negatives, so
		/// a score of 30 minus a 50-point deduction is stored as 0.
		/// </summary>
		private float Score {
			get { 
				string playerScore = PlayerPrefs.GetString ( playerPrefsPrefix + "score","NONE");
				if (playerScore == "NONE") {
					return 0;
				} else {
					
					return System.Single.Parse(Decrypt (playerScore));
				}
			}
			set {
				if (value < 0) {
					value = 0;
				}
				PlayerPrefs.SetString (playerPrefsPrefix + "score", Encrypt(value.ToString()));
			}
		}
		
		public string get() {
			return Score.ToString();
		}
		
		/// <summary>
		/// Throws if the text is not a parseable float; the sum goes through the clamping setter.
		/// </summary>
		public void add( string score ) {
			Score += System.Single.Parse( score );
		}
		
		#endregion

		public enum UserField {
			Email,
			Gender,
			AgeFrom,
			AgeTo,
			CountryCode,
			CountryName,
			City,
			State
		};
		
		/// <summary>
		/// Returns a JSON object holding only the version number.
		/// </summary>
		public string UnitySDKInfo() {
			JSONNode jsonObject = JSON.Parse( "{}" );
			jsonObject ["version_number"] = versionNumber;
			return jsonObject.ToString ();
		}

		void Awake()
		{
			Main = this;
		}

		// Use this for initialization
		void Start () {
			InitilizeSDK ();
		}

		/// <summary>
		/// Unity's object truth test rejects both null and destroyed interfaces, leaving any
		/// previously set interface in place.
		/// </summary>
		public void SetInterface(RalnolorInterface ralnolorInterface) {
			if (!ralnolorInterface) {
				Debug.LogError( "Unable to set Ralnolor interface" );
				return;
			}
			this.ralnolorInterface = ralnolorInterface;	
		}
		
		/// <summary>
		/// Only trims and reports missing credentials; nothing else is set up, and token requests
		/// still run with whatever values are present.
		/// </summary>
		private void InitilizeSDK()
		{
			clientID = clientID.Trim();
			clientSecret = clientSecret.Trim();

			if (String.IsNullOrEmpty(clientID))
			{
				Debug.LogError( "Missing Client ID. Please assign your Client ID on the Ralnolor object" );
				return;
			}

			if (String.IsNullOrEmpty(clientSecret))
			{
				Debug.LogError( "Missing Client Secret. Please assign your Client Secret on the Ralnolor object" );
				return;
			}
		}
		
		/// <summary>
		/// On success, stores the token and its absolute expiry, which is the current Unix seconds
		/// plus expires_in (now 1,000,000 plus 3600 gives 1,003,600), then runs the callback,
		/// usually a retry of the caller.
		/// </summary>
		IEnumerator RequestAccessToken(Action onSuccessCallback) {
			
			Log ("Requesting Access Token");
			
			WWWForm form = new WWWForm();
			form.AddField( "client_id", clientID );
			form.AddField( "client_secret", clientSecret );
			form.AddField( "grant_type", "client_credentials" );
			
			WWW www = new WWW( token_url, form );
			yield return www;	
			
			if (!String.IsNullOrEmpty(www.error)) {
				// Writes the plain "NONE" marker so AccessToken treats the token as absent and the
				// next call asks again; the callback is not run.
				PlayerPrefs.SetString( playerPrefsPrefix + "access_token", "NONE" );		
				Debug.LogError ("Error while attempting to gain access token:\n" + www.error );
				yield break;
			}
			
			JSONNode responseJSON = JSON.Parse( www.text );
			string access_token = responseJSON["access_token"].Value;
			long expires_in = Convert.ToInt64 (responseJSON["expires_in"].Value);
			
			long access_token_expiry = getCurrentUnixTimeStamp () + expires_in;
			Log ("Access Token received: " + getCurrentUnixTimeStamp () + " " + access_token_expiry);
			PlayerPrefs.SetString (playerPrefsPrefix + "access_token_expiry", Encrypt (access_token_expiry + ""));
			PlayerPrefs.SetString (playerPrefsPrefix + "access_token", Encrypt(access_token));	
			
			if (onSuccessCallback != null) {			
				onSuccessCallback();
			}
		}
		
		/// <summary>
		/// Whole seconds since the epoch, compared against the stored token and cache expiries.
		/// </summary>
		private long getCurrentUnixTimeStamp() {
			return Convert.ToInt64( ( DateTime.UtcNow.ToUniversalTime() - Jan1st1970 ).TotalSeconds );
		}
		
		/// <summary>
		/// Only the email is persisted; the other fields live in memory for this session.
		/// </summary>
		public void SetUserField(UserField field, string value) {
			userFields[(int)field] = value;
			
			if (field == UserField.Email) {
				PlayerPrefs.SetString( playerPrefsPrefix + "email", Encrypt(value));
			}
		}
		
		public string GetUserEmail() {
			string email = PlayerPrefs.GetString( playerPrefsPrefix + "email","NONE");
			if (email == "NONE") {
				return "";
			}
			return Decrypt( email );
		}
		
		/// <summary>
		/// Returns "" when the token or its expiry is missing, or when the expiry has passed;
		/// expired keys are deleted so the next check also falls through to a new token request.
		/// </summary>
		private string AccessToken() {
			string access_token = PlayerPrefs.GetString( playerPrefsPrefix + "access_token","NONE");
			if (access_token == "NONE") {
				return "";
			}
			
			string expiry = PlayerPrefs.GetString(playerPrefsPrefix + "access_token_expiry", "NONE" );
			
			if (expiry == "NONE") {
				return "";
			}
			
			long expiryLong = Convert.ToInt64( Decrypt( expiry ) );
			if (expiryLong < getCurrentUnixTimeStamp()) {
				PlayerPrefs.DeleteKey(playerPrefsPrefix + "access_token");
				PlayerPrefs.DeleteKey(playerPrefsPrefix + "access_token_expiry");
				return "";
			}
			
			return Decrypt (access_token);
		}
	
		/// <summary>
		/// All overloads funnel into the four-argument version, with serendipity off unless passed
		/// explicitly.
		/// </summary>
		public void reward_user() {
			reward_user( false );
		}
		
		public void reward_user( Dictionary<string,string> overrideParameters ) {
			reward_user( false, overrideParameters );
		}
		
		public void reward_user( bool count_only, Action<int> rewardsCountCallback = null ) {
			reward_user( count_only, false, null, rewardsCountCallback );
		}
		
		public void reward_user( bool count_only, Dictionary<string, string> overrideParameters, Action<int> rewardsCountCallback = null ) {
			reward_user( count_only, false, overrideParameters, rewardsCountCallback );
		}
	
		/// <summary>
		/// The count callback receives rewards.Count only when count_only is true. It runs after
		/// rewards load from cache or network, but not when the fetch fails.
		/// </summary>
		public void reward_user( bool count_only, bool serendipity, Dictionary<string,string> overrideParameters = null, Action<int> rewardsCountCallback = null ) {
			StartCoroutine (FetchRewards (count_only, serendipity, overrideParameters, () => {
				if (count_only && rewardsCountCallback != null) {
					rewardsCountCallback( rewards.Count );
				}
			}));
		}
		
		/// <summary>
		/// Without a valid token, this call only starts a token request whose success restarts the
		/// coroutine, so the loaded callback and UI run in that second pass.
		/// </summary>
		IEnumerator FetchRewards ( bool countOnly, bool serendipity, Dictionary<string,string> overrideParameters, Action rewardsLoadedCallback ) {
			
			if (AccessToken() == "") {
				StartCoroutine( RequestAccessToken( () => StartCoroutine (FetchRewards (countOnly, serendipity, overrideParameters, rewardsLoadedCallback)) ) );
			} else {
				string processedResponse = PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response", "NONE");
				string processedResponseExpiry = PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response_expiry", "NONE");
				long expiryLong = 0;
				if (processedResponseExpiry != "NONE") {
					try {
						expiryLong = Convert.ToInt64( Decrypt( processedResponseExpiry ) );
					} catch (FormatException) {
					}
				}
				// A cached list is reused for up to 60 seconds together with the score and
				// serendipity flag saved with it. An unreadable expiry stays 0 and forces a
				// network fetch.
				if (processedResponse != "NONE" && expiryLong >= getCurrentUnixTimeStamp()) {
					Log("cached player score " + Decrypt( PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response_player_score") ));
					float playerScore = Convert.ToSingle( Decrypt( PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response_player_score") ) );
					Log("cached player serendipity " + Decrypt( PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response_serendipity") ));
					bool serindipity = Convert.ToBoolean( Decrypt( PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response_serendipity") ) );
					Log ("cached reward response " + Decrypt( PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response" ) ) );
					JSONNode responseJSON = JSON.Parse( Decrypt( PlayerPrefs.GetString( playerPrefsPrefix + "rewards_response" ) ) );
					ProcessRewards( responseJSON, playerScore, serindipity );			
				} else {
					
					WWWForm form = new WWWForm();
		
					// An override limit is clamped to 1..rewardsLimit: "9" becomes 5, "0" becomes
					// 1, and unparseable text parses to 0 and so becomes 1.
					int limit = rewardsLimit;
					if (overrideParameters != null && overrideParameters.ContainsKey("limit")) {
						Int32.TryParse( overrideParameters["limit"], out limit );
						if (limit < 1) {
							limit = 1;
						} else if (limit > rewardsLimit) {
							limit = rewardsLimit;
						}
					}
			
					form.AddField( "access_token", AccessToken() );
					form.AddField( "limit", limit );
					// Current time in whole seconds.
					form.AddField( "time", ( CurrentTimeMillis()/1000L ).ToString() );
					
					JSONNode originHeaderJSON = GetOriginJSON();
					form.AddField( "aceOrigin", originHeaderJSON.ToJSON(0) );
			
					SetRewardsFormParameters( overrideParameters, form );
			
					// This score is sent to the server and also stamped onto each reward, so a
					// later redeem reports the score from fetch time.
					float playerScore = GetRewardFormScore( serendipity, overrideParameters );
					Log ("player score: " + playerScore );
					form.AddField( "points", playerScore.ToString() );
			
					WWW www = new WWW( list_url, form );
					yield return www;	
			
					if (!String.IsNullOrEmpty(www.error)) {
						Debug.LogError ("Error while attempting to fetch rewards:\n" + www.error );
						Dictionary<String,String> headers = www.responseHeaders;
						// Only an exact 401 status line triggers a new token and a full retry;
						// other errors just end the coroutine.
						if (headers.ContainsKey("STATUS") && headers["STATUS"] == "HTTP/1.1 401 Unauthorized") {
							StartCoroutine( RequestAccessToken( () => StartCoroutine (FetchRewards (countOnly, serendipity, overrideParameters, rewardsLoadedCallback)) ) );
						}
						yield break;
					} else {
						JSONNode responseJSON = JSON.Parse( www.text );
				
						ProcessRewards( responseJSON, playerScore, serendipity );
				
						// Only non-empty results are cached, so an empty list is fetched again on
						// the next call.
						if (rewards.Count > 0) {
							Log("response from server: " + www.text);
							PlayerPrefs.SetString( playerPrefsPrefix + "rewards_response", Encrypt(www.text));
							long expiryTime = getCurrentUnixTimeStamp() + 60;
							PlayerPrefs.SetString( playerPrefsPrefix + "rewards_response_player_score", Encrypt("" + playerScore ) );
							PlayerPrefs.SetString( playerPrefsPrefix + "rewards_response_serendipity", Encrypt("" + serendipity ) );
							PlayerPrefs.SetString( playerPrefsPrefix + "rewards_response_expiry", Encrypt("" + expiryTime ) );
						}
						Log (rewards.Count + " rewards loaded");
					}
				}
				rewardsLoadedCallback();
				// Counting calls never open the UI; otherwise a "title" override replaces the
				// random appreciation text.
				if (!countOnly && rewards.Count > 0) {
					String appreciationText = null;
					if (overrideParameters != null && overrideParameters.ContainsKey("title")) {
						appreciationText = overrideParameters["title"];
					}
					DisplayRewardsUI (appreciationText);
				}
			}
		}
		
		private static JSONNode GetOriginJSON () {
			JSONNode jsonObject = JSON.Parse( "{}" );
			jsonObject ["os"] = Application.platform.ToString();
			jsonObject ["type"] = "UnitySDK";
			return jsonObject;
		}

		/// <summary>
		/// Clears the cached response after showing it, so the next fetch goes to the server
		/// instead of re-showing the same list.
		/// </summary>
		private void DisplayRewardsUI (string appreciationText = null)
		{
			if (!ralnolorInterface) {
				Debug.LogError( "No rewards UI found! Please ensure you have added the proper rewards UI to your scene" );
				return;
			}
			
			if (appreciationText == null) {
				appreciationText = appreciationTexts[ UnityEngine.Random.Range(0, appreciationTexts.Count()) ];
			}
			
			ralnolorInterface.SetAppreciationText( appreciationText );
			ralnolorInterface.Show( rewards );					
			
			PlayerPrefs.DeleteKey( playerPrefsPrefix + "rewards_response");
			PlayerPrefs.DeleteKey( playerPrefsPrefix + "rewards_response_expiry");
		}
		
		/// <summary>
		/// Normal requests use the stored score. Serendipitous ones use the "score" override or 100
		/// when absent, and unparseable override text yields 0.
		/// </summary>
		private float GetRewardFormScore (bool seridipity, Dictionary<string, string> overrideParameters)
		{
			if (!seridipity) {
				return Score;
			} else {
				if (overrideParameters == null || !overrideParameters.ContainsKey ("score")) {
					return 100;
				} else {
					float overrideScore;
					Single.TryParse (overrideParameters ["score"], out overrideScore);
					return overrideScore;
				}
			}
		}

		/// <summary>
		/// For each attribute, an override key wins over the matching user field. The "user" field
		/// is always added, even when it holds nothing but an empty age group.
		/// </summary>
		private void SetRewardsFormParameters (Dictionary<string, string> overrideParameters, WWWForm form)
		{
			string location = GetLocationJSON(overrideParameters);
			if (!String.IsNullOrEmpty (location)) {
				form.AddField ("location", location);
			}
			
			JSONNode user = JSON.Parse("{}");
			
			string gender = null;
			if (overrideParameters != null && overrideParameters.ContainsKey("gender")) {
				gender = overrideParameters["gender"];
			} else if (!String.IsNullOrEmpty( userFields[(int)UserField.Gender] )) {
				gender = userFields[(int)UserField.Gender];
			 }
			
			if (gender != null) {
				gender = gender.ToLower();
				// Any other value is normalised: "Female" becomes "female", "other" becomes "all".
				if (gender != "male" && gender != "female" && gender != "all") {
					gender = "all";
				}
				user["gender"] = gender;
			}
			
			JSONNode ageGroup = JSON.Parse("[]");
			
			if (overrideParameters != null && overrideParameters.ContainsKey("age_from")) {
				ageGroup[0] = overrideParameters["age_from"];
			} else if (!String.IsNullOrEmpty( userFields[(int)UserField.AgeFrom] )) {
				ageGroup[0] = userFields[(int)UserField.AgeFrom];
			}
			
			if (overrideParameters != null && overrideParameters.ContainsKey("age_to")) {
				ageGroup[1] = overrideParameters["age_to"];
			} else if (!String.IsNullOrEmpty( userFields[(int)UserField.AgeTo] )) {
				ageGroup[1] = userFields[(int)UserField.AgeTo];
			}
			
			if (overrideParameters != null && overrideParameters.ContainsKey("email")) {
				user["email"] = overrideParameters["email"];
			} else if (!String.IsNullOrEmpty( userFields[(int)UserField.Email] )) {
				user["email"] = userFields[(int)UserField.Email];
			}
			
			// The age array is stored as its serialised text rather than as a nested array.
			user["age_group"] = ageGroup.ToString();
			form.AddField ("user", user.ToString ());
		}

		/// <summary>
		/// Clears first, so an invalid response leaves no rewards. Entries are keyed by their JSON
		/// key, a repeated key keeps the last entry, and non-integer "points" text throws.
		/// </summary>
		private void ProcessRewards (JSONNode responseJSON, float score, bool serindipity)
		{
			rewards.Clear();
			
			if (responseJSON["valid"].Value == "1") {
				JSONNode rewardsJSON = responseJSON["rewards"];
				for (int i = 0; i < rewardsJSON.Count; i++) {
					string rewardKey = rewardsJSON.KeyFor(i);
					JSONNode rewardJSON = rewardsJSON[i];

					RewardInformation reward = new RewardInformation{ 
						key = rewardKey, 
						imageUrl = rewardJSON["image_url"].Value,
						pointCost = Int32.Parse(rewardJSON["points"].Value),
						cashback = rewardJSON["cashback"].Value,
						playerScore = score,
						isSerendipitous = serindipity
					};
					rewards[rewardKey] = reward;
				}
			}
		}

		public void Redeem (RewardInformation rewardInformation)
		{
			StartCoroutine( DoRedeem( rewardInformation ) );
		}
			
		/// <summary>
		/// Uses the same get-token-then-retry pattern as FetchRewards. Only the stored email field
		/// is sent, never an override.
		/// </summary>
		private IEnumerator DoRedeem (RewardInformation rewardInformation)
		{
			if (AccessToken() == "") {
				StartCoroutine( RequestAccessToken( () => StartCoroutine (DoRedeem (rewardInformation)) ) );
			} else {
				Log("Redeeming reward: " + rewardInformation.key);
				
				WWWForm form = new WWWForm();
				
				form.AddField( "access_token", AccessToken() );
				form.AddField( "id", rewardInformation.key );
				form.AddField( "time", ( CurrentTimeMillis()/1000L ).ToString() );
				
				JSONNode originHeaderJSON = GetOriginJSON();
				form.AddField( "aceOrigin", originHeaderJSON.ToJSON(0) );
		
				JSONNode userJSON = JSON.Parse("{}");
				userJSON["email"] = userFields[ (int)UserField.Email ];
				
				form.AddField( "user", userJSON.ToJSON(0) );
				
				string location = GetLocationJSON(null);
				if (!String.IsNullOrEmpty (location)) {
					form.AddField ("location", location);
				}
				
				form.AddField( "points", rewardInformation.playerScore.ToString() );
				
				WWW www = new WWW( redeem_url, form );
				yield return www;
			
				if (!String.IsNullOrEmpty(www.error)) {
					Debug.LogError ("Error while attempting to redeem reward:\n" + www.error );
					ralnolorInterface.OnRedeemError("Network error" );
				} else {
					JSONNode responseJSON = JSON.Parse( www.text );
					if (responseJSON["valid"].Value == "1") {
						// Serendipitous rewards leave the stored score unchanged; others subtract
						// the server's "deducted" amount through the clamping setter.
						if (!rewardInformation.isSerendipitous) {
							int pointsDeducted = responseJSON["deducted"].AsInt;
							Score -= pointsDeducted;
						}
						ralnolorInterface.OnRedeemSuccess();
						Log("Reward succefully redeemed");
					} else {
						ralnolorInterface.OnRedeemError("Error redeeming reward. Please try again later.");
					}
				}
			}
		}
		
		/// <summary>
		/// Country code is upper-cased and the other parts lower-cased. "" is returned when nothing
		/// is set, so callers omit the field.
		/// </summary>
		private string GetLocationJSON (Dictionary<string, string> overrideParameters)
		{
			JSONNode locationJSON = JSON.Parse("{}");
			
			if (overrideParameters != null && overrideParameters.ContainsKey("country_code")) {
				locationJSON["country_code"] = overrideParameters["country_code"].ToUpper();
			} else if (!String.IsNullOrEmpty(userFields[(int)UserField.CountryCode])) {
				locationJSON["country_code"] = userFields[(int)UserField.CountryCode].ToUpper();
			}

			if (overrideParameters != null && overrideParameters.ContainsKey("country")) {
				locationJSON["country"] = overrideParameters["country"].ToLower();
			} else if (!String.IsNullOrEmpty(userFields[(int)UserField.CountryName])) {
				locationJSON["country"] = userFields[(int)UserField.CountryName].ToLower();
			}
			
			if (overrideParameters != null && overrideParameters.ContainsKey("city")) {
				locationJSON["city"] = overrideParameters["city"].ToLower();
			} else if (!String.IsNullOrEmpty(userFields[(int)UserField.City])) {
				locationJSON["city"] = userFields[(int)UserField.City].ToLower();
			}
			
			if (overrideParameters != null && overrideParameters.ContainsKey("state")) {
				locationJSON["state"] = overrideParameters["state"].ToLower();
			} else if (!String.IsNullOrEmpty(userFields[(int)UserField.State])) {
				locationJSON["state"] = userFields[(int)UserField.State].ToLower();
			}
			
			if (locationJSON.Count == 0) {
				return "";
			}
			
			return locationJSON.ToJSON( 0 );
		}
		
		public struct RewardInformation {
			public string key;
			public string imageUrl;
			public string cashback;
			public int pointCost;
			public float playerScore;
			public bool isSerendipitous;
		}
		
		public static long CurrentTimeMillis()
		{
			return (long) (DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
		}

		private void Log(string s)
		{
			if (logging)
			{
				Debug.Log("Ralnolor - " + s);
			}
		}
		
		/// <summary>
		/// Derives a 32-byte key from the password and salt, encrypts UTF-8 text with AES in CBC
		/// mode and zero padding, and returns Base64. Equal inputs always give equal output because
		/// the IV is fixed.
		/// </summary>
		private string Encrypt(string plainText)
		{
			byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
			byte[] keyBytes = new Rfc2898DeriveBytes(passwordHash, Encoding.ASCII.GetBytes(saltKey)).GetBytes(256 / 8);

			var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
			var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));

			byte[] cipherTextBytes;

			using (var memoryStream = new MemoryStream())
			using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
			{
				cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
				cryptoStream.FlushFinalBlock();
				cipherTextBytes = memoryStream.ToArray();
				cryptoStream.Close();
				memoryStream.Close();
			}
			return Convert.ToBase64String( cipherTextBytes );
		}

		private string Decrypt(string encryptedText)
		{
			byte[] cipherTextBytes = Convert.FromBase64String( encryptedText );
			byte[] keyBytes = new Rfc2898DeriveBytes(passwordHash, Encoding.ASCII.GetBytes(saltKey)).GetBytes(256 / 8);
			var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
			var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));
			var memoryStream = new MemoryStream(cipherTextBytes);
			var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
			byte[] plainTextBytes = new byte[cipherTextBytes.Length];

			int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
			memoryStream.Close();
			cryptoStream.Close();
			// Zero padding leaves trailing NUL characters, which are trimmed; a plaintext that
			// itself ended in NULs would lose them too.
			return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
		}
			
	}
	
		
}
