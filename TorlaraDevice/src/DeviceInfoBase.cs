// What the SDK reads off a device; a platform's reader (AndroidDeviceInfo) fills it in.
using UnityEngine;

namespace Torlara.Device
{
	public abstract class DeviceInfoBase
	{
		//Package names of the installed applications
		public string[] installedApps { get; protected set; }
		public string platformVersion { get; protected set; }
		//Manufacturer, brand and model
		public string[] hardwareInfo { get; protected set; }
		public string language { get; protected set; }
		public string networkType { get; protected set; }
		//Latitude and longitude
		public Vector2 location { get; protected set; }
		//Advertising ID, else a pseudo ID
		public string uniqueId { get; protected set; }

		internal abstract void Init();
		internal abstract void LoadInstalledApps();
		internal abstract void LoadPlatformVersion();
		internal abstract void LoadHardwareInfo();
		internal abstract void LoadLanguage();
		internal abstract void LoadNetworkType();
		internal abstract void LoadLocation();
		internal abstract void LoadUniqueId();
		internal abstract bool HasPermission(string permission);
		internal abstract string GetInternalStoragePath();
	}
}
