using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the "video" ad once at startup and again each time the button fires.
/// </summary>
public class AdLoader : MonoBehaviour
{
    string gameId = "YOUR_GAME_ID";

    // Start is called before the first frame update
    IEnumerator Start()
    {
        // The second argument is Unity Ads' test mode flag.
        Advertisement.Initialize(gameId, true);

        // The placement loads frames after initialization, so the startup ad waits for it.
        yield return new WaitUntil(() => Advertisement.IsReady("video"));

        if(Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }

    public void OnButtonPress()
    {
        // Shows nothing, and does not retry, if the placement is not ready.
        if(Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }
    
}
