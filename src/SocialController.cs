/*
 * Starts a Facebook login that asks only for the public profile and sends its result to
 * FacebookLogin.Instance.LoginCallBack, so that instance must exist first; facebookInited logs the
 * current token's user id.
 */
using UnityEngine;
using Facebook.Unity;

public class SocialController : MonoBehaviour
{
    public static SocialController Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void LoginToFacebook()
    {
        FB.LogInWithReadPermissions(new[] { "public_profile" }, FacebookLogin.Instance.LoginCallBack);
    }

    public void facebookInited()
    {
        Debug.Log("Logged in to Facebook as " + AccessToken.CurrentAccessToken.UserId);
    }
}
