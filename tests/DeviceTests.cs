// The device job T1: Torlara's SDK started on the stand-in device.
using Torlara.Device;
using UnityEngine;
using Xunit;

public class DeviceTests : EngineTest
{
	[Fact]
	public void T1_StartReadsEverythingOffTheDevice()
	{
		// Each device value set here should come back through one field of the info that Start
		// returns, so a wrong mapping shows up as a mismatch below.
		AndroidDevice.installedApps = new() { "com.rally.game", "com.maps.app" };
		AndroidDevice.manufacturer = "Acme"; AndroidDevice.brand = "acme"; AndroidDevice.model = "R1";
		AndroidDevice.sdkInt = 23; AndroidDevice.language = "fi"; AndroidDevice.networkType = "MOBILE";
		AndroidDevice.latitude = 60.17; AndroidDevice.longitude = 24.94; AndroidDevice.advertisingId = "ad-42";
		// The asserts expect manufacturer, brand and model in hardwareInfo in that order, and
		// sdkInt 23 turned into the string "23".
		var info = Sdk.Start();
		Assert.Equal(new[] { "com.rally.game", "com.maps.app" }, info.installedApps);
		Assert.Equal("23", info.platformVersion);
		Assert.Equal(new[] { "Acme", "acme", "R1" }, info.hardwareInfo);
		Assert.Equal(("fi", "MOBILE", "ad-42"), (info.language, info.networkType, info.uniqueId));
		// Location is held as float components, so 60.17 and 24.94 are compared to four decimals
		// rather than exactly.
		Assert.Equal(60.17f, info.location.x, 4);
		Assert.Equal(24.94f, info.location.y, 4);
		Assert.True(Sdk.HasPermission("android.permission.INTERNET"));
		Assert.False(Sdk.HasPermission("android.permission.CAMERA"));
		Assert.Equal("/storage/emulated/0", Sdk.GetInternalStoragePath());
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void T1_LimitedAdTrackingFallsBackToThePseudoIdWithoutSpaces()
	{
		AndroidDevice.limitAdTracking = true;
		// With ad tracking limited, the id comes from the pseudo id with its spaces removed: "35
		// 99 12 7" becomes "3599127".
		AndroidDevice.pseudoId = "35 99 12 7";
		Assert.Equal("3599127", Sdk.Start().uniqueId);
		// Without the advertising-id helper the pseudo id is still used; once the pseudo-id getter
		// is absent too, the id is empty.
		AndroidDevice.missing.Add("com.torlara.system.AdvertisingIdHelper");
		Assert.Equal("3599127", Sdk.Start().uniqueId);
		AndroidDevice.missing.Add("com.torlara.system.Utils.GetPseudoID");
		Assert.Equal("", Sdk.Start().uniqueId);
	}

	[Fact]
	public void T1_AHelperTheDeviceLacksFallsBackWhileTheOthersLoad()
	{
		AndroidDevice.language = "sv";
		// Language is the one source not listed as absent, so only it keeps its value, "sv". Every
		// other read drops to its fallback: empty strings, location (-1, -1), no apps, and a
		// hardware array holding one "".
		foreach (var lacking in new[] { "com.torlara.system.NetworkHelper", "com.torlara.system.LocationHelper", "com.torlara.system.AppHelper", "android.os.Build", "android.os.Build$VERSION.SDK_INT", "com.torlara.system.Utils" })
			AndroidDevice.missing.Add(lacking);
		var info = Sdk.Start();
		Assert.Equal("", info.networkType);
		Assert.Equal(new Vector2(-1, -1), info.location);
		Assert.Empty(info.installedApps);
		Assert.Equal(new[] { "" }, info.hardwareInfo);
		Assert.Equal("", info.platformVersion);
		Assert.Equal("sv", info.language);
		Assert.Contains("Could not get Android network type", Debug.errors);
		Assert.False(Sdk.HasPermission("android.permission.INTERNET"));
		Assert.Equal("", Sdk.GetInternalStoragePath());
	}
}
