// Stand-in for Unity's Android bridge and the device behind it: AndroidJavaClass and
// AndroidJavaObject reach a plain Android device, with the Java classes the SDKs call. The
// device's values are plain settable values (a plain default device); a class or member the device
// lacks throws, as JNI does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}

	public class AndroidJavaObject
	{
		readonly string className;
		readonly Dictionary<string, Func<object[], object>> members;

		/// <summary>
		/// Only the host's class table builds objects here. Unity's public constructor, which takes
		/// a class name and constructor arguments and creates a new Java instance, is absent.
		/// </summary>
		internal AndroidJavaObject(string className, Dictionary<string, Func<object[], object>> members)
		{
			if (members == null || AndroidDevice.missing.Contains(className))
				throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
			this.className = className;
			this.members = members;
		}

		internal object Invoke(string name, object[] args)
		{
			if (!members.TryGetValue(name, out var member) || AndroidDevice.missing.Contains(className + "." + name))
				throw new AndroidJavaException("java.lang.NoSuchMethodError: " + className + "." + name);
			return member(args);
		}

		public T Call<T>(string methodName, params object[] args) => (T)Invoke(methodName, args);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, AndroidDevice.Class(className)) { }
		/// <summary>
		/// Fields and methods share one member table, so GetStatic, CallStatic and Call reach the
		/// same entries, and arguments go to the entry without any signature match. JNI looks up
		/// fields and methods separately, by name and signature.
		/// </summary>
		public T GetStatic<T>(string fieldName) => (T)Invoke(fieldName, new object[0]);
		public T CallStatic<T>(string methodName, params object[] args) => (T)Invoke(methodName, args);
	}

	/// <summary>host: the Android device the Java calls reach.</summary>
	public static class AndroidDevice
	{
		public static string manufacturer, brand, model, language, networkType, advertisingId, pseudoId, externalStoragePath;
		public static int sdkInt;
		public static double latitude, longitude;
		public static bool limitAdTracking;
		public static List<string> installedApps;
		public static HashSet<string> permissions;
		/// <summary>Classes ("java.util.Locale") or members ("java.util.Locale.getDefault") the device lacks.</summary>
		public static HashSet<string> missing;

		static AndroidDevice() => Reset();

		public static void Reset()
		{
			manufacturer = "Generic"; brand = "generic"; model = "Phone"; sdkInt = 19; language = "en"; networkType = "WIFI";
			latitude = 51.5; longitude = -0.12; limitAdTracking = false; advertisingId = "00000000-0000-0000-0000-000000000000";
			pseudoId = "35 1234 5678"; externalStoragePath = "/storage/emulated/0";
			installedApps = new List<string> { "com.example.notes", "com.example.rally" };
			permissions = new HashSet<string> { "android.permission.INTERNET" }; missing = new HashSet<string>();
		}

		static AndroidJavaObject Object(string className, Dictionary<string, Func<object[], object>> members) => new AndroidJavaObject(className, members);

		internal static Dictionary<string, Func<object[], object>> Class(string name)
		{
			switch (name)
			{
				case "com.unity3d.player.UnityPlayer":
					return new() { ["currentActivity"] = a => Object("android.app.Activity", new()) };
				case "android.os.Build":
					return new() { ["MANUFACTURER"] = a => manufacturer, ["BRAND"] = a => brand, ["MODEL"] = a => model };
				case "android.os.Build$VERSION":
					return new() { ["SDK_INT"] = a => sdkInt };
				case "java.util.Locale":
					return new() { ["getDefault"] = a => Object("java.util.Locale", new() { ["getLanguage"] = b => language }) };
				case "com.torlara.system.AppHelper":
					return new() { ["getInstalledNonSystemApplicationsPackageNames"] = a => Object("java.util.List", new()
					{
						["size"] = b => installedApps.Count, ["get"] = b => installedApps[(int)b[0]]
					}) };
				case "com.torlara.system.NetworkHelper":
					return new() { ["getActiveNetworkType"] = a => networkType };
				case "com.torlara.system.LocationHelper":
					return new() { ["getLocation"] = a => Object("android.location.Location", new()
					{
						["getLatitude"] = b => latitude, ["getLongitude"] = b => longitude
					}) };
				case "com.torlara.system.AdvertisingIdHelper":
					return new() { ["getAdvertisingIdInfo"] = a => Object("AdvertisingIdClient$Info", new()
					{
						["isLimitAdTrackingEnabled"] = b => limitAdTracking, ["getId"] = b => advertisingId
					}) };
				case "com.torlara.system.Utils":
					return new()
					{
						["GetPseudoID"] = a => pseudoId, ["CheckForPermission"] = a => permissions.Contains((string)a[1]),
						["GetExternalStoragePath"] = a => externalStoragePath
					};
			}
			return null;
		}
	}
}
