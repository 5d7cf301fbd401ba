// Stand-in for the AdColony video-ad service, which is not here: a configured zone has a video, others
// none, and showing one shows nothing and reports it as not shown.
using System;
using System.Collections.Generic;

public static class AdColony
{
	public static Action<bool> OnVideoFinished;
	static readonly HashSet<string> zones = new HashSet<string>();

	public static void Configure (string appVersion, string appId, params string[] zoneIds)
	{
		zones.UnionWith(zoneIds);
	}

	public static bool IsVideoAvailable (string zoneId) { return zones.Contains(zoneId); }

	public static void ShowVideoAd (string zoneId)
	{
		if (OnVideoFinished != null)
			OnVideoFinished(false);
	}
}
