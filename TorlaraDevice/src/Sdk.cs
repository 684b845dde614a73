// The SDK's entry: Start reads the device once; then the caller reads what was found and asks for
// permissions and the storage path.
using System;
using UnityEngine;

namespace Torlara.Device
{
	public static class Sdk
	{
		static DeviceInfoBase device;

		//Create the device reader, init it and load everything it can read
		public static DeviceInfoBase Start()
		{
			device = new AndroidDeviceInfo();
			device.Init();
			device.LoadInstalledApps();
			device.LoadPlatformVersion();
			device.LoadHardwareInfo();
			device.LoadLanguage();
			device.LoadNetworkType();
			device.LoadLocation();
			device.LoadUniqueId();
			return device;
		}

		public static bool HasPermission(string permission)
		{
			return device.HasPermission(permission);
		}

		public static string GetInternalStoragePath()
		{
			return device.GetInternalStoragePath();
		}

		//Run the action; if it throws, log the message and run the fallback instead
		internal static void SafeExecute(string message, Action action, Action fallback)
		{
			try
			{
				action();
			}
			catch (Exception)
			{
				Debug.LogError(message);
				fallback();
			}
		}
	}

	internal static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}
	}
}
