// Stand-in for AdsManager, which fronts the ad networks: it shows no ad, says on standard output
// which ad was asked for, and returns, so the game goes on.
using System;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void Show_AdmobInterstitial() { Console.WriteLine("ad: AdmobInterstitial"); }
	public void Show_Unity_Prority_ChartBoost() { Console.WriteLine("ad: Unity_Prority_ChartBoost"); }
	public void Show_Unity_Skippable() { Console.WriteLine("ad: Unity_Skippable"); }
}
