// Stand-in for the Unity Ads service (UnityEngine.Advertisements): nothing is fetched; a placement is
// ready from the frame after the service is initialized, and playing it is one printed line, kept in played.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized;
        public static readonly List<string> played = new List<string>();
        private static int readyFrame;

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
            readyFrame = Time.frameCount + 1;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized && Time.frameCount >= readyFrame;
        }

        public static void Show(string placementId)
        {
            played.Add(placementId);
            Console.WriteLine("ad played: " + placementId);
        }
    }
}
