// The caller's part for Torlara's device SDK: start it on the stand-in device and print what it found.
using System;
using Torlara.Device;

public static class Device
{
	public static int Run(Action<string> print)
	{
		var info = Sdk.Start();
		print("installed apps: " + string.Join(", ", info.installedApps));
		print("platform version: " + info.platformVersion);
		print("hardware: " + string.Join(" / ", info.hardwareInfo));
		print("language: " + info.language);
		print("network: " + info.networkType);
		print("location: " + info.location);
		print("unique id: " + info.uniqueId);
		print("permission android.permission.INTERNET: " + Sdk.HasPermission("android.permission.INTERNET"));
		print("storage path: " + Sdk.GetInternalStoragePath());
		return 0;
	}
}
