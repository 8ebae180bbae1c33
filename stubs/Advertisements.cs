// Stand-in for the Unity Ads service (UnityEngine.Advertisements): nothing is fetched; a placement is
// ready once the service is initialized, and playing it is one printed line, kept in played.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;
        public static readonly List<string> played = new List<string>();

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId)
        {
            played.Add(placementId);
            Console.WriteLine("ad played: " + placementId);
        }
    }
}
