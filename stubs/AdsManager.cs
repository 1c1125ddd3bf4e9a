// Stand-in for the ad service: every call logs its own name ("ad: ShowInterstitial") and shows
// nothing. It grants no reward.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager();

	static void Ad(string name) => Debug.Log("ad: " + name);

	public void HideBanner() => Ad(nameof(HideBanner));
	public void ShowSmartBannerAtTop() => Ad(nameof(ShowSmartBannerAtTop));
	public void ShowInterstitial() => Ad(nameof(ShowInterstitial));
	public void ShowAppLovin() => Ad(nameof(ShowAppLovin));
	public void ShowAppLovinStartapp() => Ad(nameof(ShowAppLovinStartapp));
	public void ShowRewardedUnityStartappAdmob() => Ad(nameof(ShowRewardedUnityStartappAdmob));
	public void ShowUnityAdmobStartAppheyzapapplovin() => Ad(nameof(ShowUnityAdmobStartAppheyzapapplovin));
	public void ShowUnityAdmobStartApppplovin() => Ad(nameof(ShowUnityAdmobStartApppplovin));
	public void ShowUnityHeyzappapplovinStartappadmob() => Ad(nameof(ShowUnityHeyzappapplovinStartappadmob));
	public void nativeaddLarge() => Ad(nameof(nativeaddLarge));
	public void nativeaddsmall() => Ad(nameof(nativeaddsmall));
	public void nativeadddestroy() => Ad(nameof(nativeadddestroy));
	public void nativesmalldestroy() => Ad(nameof(nativesmalldestroy));
}
