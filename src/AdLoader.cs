using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the "video" ad once at startup and again each time the button fires.
/// </summary>
public class AdLoader : MonoBehaviour
{
    string gameId = "YOUR_GAME_ID";

    // Start is called before the first frame update
    void Start()
    {
        // The second argument is Unity Ads' test mode flag.
        Advertisement.Initialize(gameId, true);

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
