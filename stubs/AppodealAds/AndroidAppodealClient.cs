// Stand-in for the ad network's Android client: no ad service is reachable here. Ads "load" at
// once unless noConnection is on, and showing one writes what would be on screen.
using System;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Android
{
    public class AndroidAppodealClient : IAppodealAdsClient
    {
        // Set by a test or the host: while on, initialize loads nothing.
        public static bool noConnection;
        // Set by a test or the host: while on, the player closes each video before its end.
        public static bool closeEarly;
        // What was put on screen, a line each, for the host and tests to read.
        public static List<string> screen = new List<string>();

        private int loaded;
        private IRewardedVideoAdListener rewarded;
        private int shownAt;

        public void initialize(string appKey, int adTypes)
        {
            loaded = noConnection ? 0 : adTypes;
        }

        public void setTesting(bool test)
        {
        }

        public void disableLocationPermissionCheck()
        {
        }

        public void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            rewarded = listener;
            if (isLoaded(Appodeal.REWARDED_VIDEO))
                listener.onRewardedVideoLoaded();
            else
                listener.onRewardedVideoFailedToLoad();
        }

        public bool isLoaded(int adTypes)
        {
            return (loaded & adTypes) == adTypes;
        }

        public void show(int adTypes)
        {
            show(adTypes, "default");
        }

        public void show(int adTypes, string placement)
        {
            if (adTypes == Appodeal.REWARDED_VIDEO)
            {
                report("rewarded video");
                rewarded.onRewardedVideoShown();
                shownAt = Time.frameCount;
                Application.onBeforeRender += finished;
            }
            else
            {
                report(adTypes == Appodeal.BANNER_TOP ? "banner at the top" : "interstitial " + placement);
            }
        }

        // The video ends on a later frame than the one it was shown in.
        private void finished()
        {
            if (Time.frameCount == shownAt)
                return;
            Application.onBeforeRender -= finished;
            if (!closeEarly)
                rewarded.onRewardedVideoFinished(1, "reward");
            rewarded.onRewardedVideoClosed(!closeEarly);
        }

        public void hide(int adTypes)
        {
            report("banner hidden");
        }

        private static void report(string line)
        {
            screen.Add(line);
            Console.WriteLine("[ad] " + line);
        }
    }
}
