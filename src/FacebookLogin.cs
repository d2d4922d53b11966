/*
 * Handles Facebook login, profile picture loading and score sharing through one singleton that
 * persists across scenes. Awake keeps the first instance and starts SDK initialisation. Once the
 * SDK is ready and a user is logged in, it requests the profile picture, notifies
 * SocialController, and swaps the map's login button for the invite button. Login itself goes
 * through SocialController after a network check. The picture callback turns the returned texture
 * into a sprite and shows it on the map when MapScene exists.
 */
using UnityEngine;
using Facebook.Unity;
using TheNextFlow.UnityPlugins;
using System;

public class FacebookLogin : MonoBehaviour
{
    public static FacebookLogin Instance;
    public Sprite fb_image;
    private static FacebookDelegate<IShareResult> OnShareCallback;
    private static Action OnFinishShareCallback;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != null)
        {
            // Later copies destroy themselves and return before DontDestroyOnLoad and FB.Init, so
            // only the first instance initialises the SDK.
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        FB.Init(facebookInited, OnHideUnity);
    }

    void facebookInited()
    {

        if (FB.IsLoggedIn)
        {
            FB.API("/" + AccessToken.CurrentAccessToken.UserId + "/picture", HttpMethod.GET, Instance.ProfilePhotoCallback);

          SocialController.Instance.facebookInited();

            if (MapScene.Instance != null)
            {
                MapScene.Instance.Fb_loginButton.SetActive(false);
                MapScene.Instance.fb_InviteButton.SetActive(true);
            }
        }
    }

    private void OnHideUnity(bool isGameShown)
    {

        if (!isGameShown)
        {
            Debug.Log(" Failed ");
        }
    }

    public void Share(string score, int level)
    {

        if (FB.IsLoggedIn)
        {
            FB.ShareLink(
            contentURL: new System.Uri("https://fb.developer.example/juicemastersgame/sharing/share.php"),
            contentTitle: "Level Completed",
            contentDescription: ("Completed Level " +level.ToString()+ " with score of " +score+ "!"),
            photoURL: new System.Uri("https://fb.developer.example/juicemastersgame/sharing/share.png"),
            callback: ShareCallback);
        }
    }

    static void ShareCallback(IShareResult result)
    {

        // A cancelled share also shows the toast, and since Error may be null there, the message
        // can end with an empty suffix.
        if (result.Error != null || result.Cancelled)
        {
            AndroidNativePopups.OpenToast("Facebook Share Failed - " +result.Error, AndroidNativePopups.ToastDuration.Short);
            return;
        }
    }


    public void ProfilePhotoCallback(IGraphResult result)
    {

        if ((string.IsNullOrEmpty(result.Error)) && (result.Texture != null))
        {
            // Only the 50x50 region from the texture's lower-left corner becomes the sprite, with
            // its pivot at (0,0) and 1 pixel per unit.
            Sprite profileSprite = Sprite.Create(result.Texture, new Rect(0, 0, 50, 50), new Vector2(0, 0), 1.0f);
            fb_image = profileSprite;
            if (MapScene.Instance != null)
            {
                MapScene.Instance.FB_ProfilePic.sprite = profileSprite;

            }
        }
    }

    public void LoginToFB()
    {
        // With no connection, only an alert appears and no login is attempted, and a user who is
        // already logged in triggers nothing.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            MobileNativePopups.OpenAlertDialog("Network", "No Internet Access", "OK",
                 delegate () {
                     Debug.Log("Accept was pressed");
                     return;
                 });
        }
        else
        {
            if (!FB.IsLoggedIn)
            {

                SocialController.Instance.LoginToFacebook();
            }
        }
    }

    public void LoginCallBack(IResult result)
    {

        if (!string.IsNullOrEmpty(result.Error) || result.Cancelled)
        {
            Debug.Log(result.Error);
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
              // This runs only when there is no error, no cancellation and a non-empty raw result.
              FB.API("/" + AccessToken.CurrentAccessToken.UserId + "/picture", HttpMethod.GET, ProfilePhotoCallback);
        }

    }
}
