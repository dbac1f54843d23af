/*
 * On click, signs the player into Google Play Games if needed, posts the saved best distance to a
 * leaderboard and then opens the leaderboard screen. Start activates Play Games as the Social
 * platform, which must happen before Social.localUser is used.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class LeaderboardsLink : MonoBehaviour {

    bool mWaitingForAuth = false;
	string mStatusText = "Ready.";

    void Start()
    {
		PlayGamesPlatform.Activate ();
    }

    void OnMouseUpAsButton()
    {

    	// Sign-in is asynchronous; ignoring taps while it is pending prevents a second
    	// Authenticate call.
    	if (mWaitingForAuth) {
            return;
        }
        
        if (!Social.localUser.authenticated) {
            mWaitingForAuth = true;
            mStatusText = "Authenticating";
            Social.localUser.Authenticate(OnAuthenticated);
        } else {
            // The player is already signed in, so the success path runs at once.
            OnAuthenticated(Social.localUser.authenticated);
        }
    }

    public void OnAuthenticated(bool success) {

            mWaitingForAuth = false;

            if (success) {
                mStatusText = "Welcome " + Social.localUser.userName + ". Your token is " 
				 	+ PlayGamesPlatform.Instance.GetToken();
                
                // RecordMeters reads as 0 if it was never saved. The leaderboard UI opens only
                // from OnScorePosted, and only on success.
                Social.ReportScore(PlayerPrefs.GetInt("RecordMeters"), GPGConstantsContainer.leaderboard_drop_records, OnScorePosted);

            } else {
                mStatusText = "Failed to authenticate.";
                // Invoke finds SetStatus by name, so renaming that method silently stops the
                // three-second reset.
                Invoke("SetStatus", 3f);
                Debug.Log("Failed to authenticate");
            }
    }

    void SetStatus(){
            mStatusText = "Ready.";
    }

    public void OnScorePosted(bool success) {
            if (success) {
                Debug.Log("Score posted successfully");
                Social.ShowLeaderboardUI();
            } else {
                Debug.Log("Failed to post score");
            }
    }

}
