// Stand-in for the AdMob plugin, not the real one: it shows no ad and only records what the
// scripts asked for, for the host to print.
using System.Collections.Generic;

namespace AdmobAdLib
{
}

public class AdmobAd
{
	public enum BannerAdType { Universal_SmartBanner, SmartBanner }
	public enum AdLayout { Bottom_Centered, BOTTOM }

	static AdmobAd instance;

	/// <summary>What was asked for, in order.</summary>
	public List<string> asked = new List<string>();

	public static AdmobAd Instance()
	{
		return instance ?? (instance = new AdmobAd());
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout) { asked.Add("banner " + type + " " + layout + " loaded"); }
	public void ShowBannerAd() { asked.Add("banner shown"); }
	public void LoadInterstitialAd() { asked.Add("interstitial loaded"); }
	public void ShowInterstitialAd() { asked.Add("interstitial shown"); }
}
