using System;
using System.IO;
using System.Reflection;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    readonly StringWriter console = new StringWriter();
    readonly MapScene map = new GameObject().AddComponent<MapScene>();

    public JobTests()
    {
        // Console output is captured for each test so that assertions can search what the code
        // printed.
        Console.SetOut(console);
        map.Fb_loginButton = new GameObject();
        map.fb_InviteButton = new GameObject();
        map.FB_ProfilePic = new Image();
        new GameObject().AddComponent<SocialController>();
        FacebookLogin.Instance = null;
        AccessToken.CurrentAccessToken = null;
    }

    [Fact]
    public void DailyReward()
    {
        var before = DateTime.Now.Ticks;
        var reward = new GameObject().AddComponent<DailyRewaedNext>();
        // The empty default makes long.Parse throw, so the test fails if no reward time was
        // stored.
        Assert.InRange(long.Parse(PlayerPrefs.GetString("LastRewardTimeTicks", "")), before, DateTime.Now.Ticks);
        var stored = new DateTime(2026, 12, 13, 8, 0, 0);
        PlayerPrefs.SetString("LastRewardTimeTicks", stored.Ticks.ToString());
        reward = new GameObject().AddComponent<DailyRewaedNext>();
        var next = typeof(DailyRewaedNext).GetField("_nextFreeTurnTime", BindingFlags.NonPublic | BindingFlags.Instance);
        // The next free turn is expected exactly one day after the stored time.
        Assert.Equal(stored.AddDays(1), next.GetValue(reward));
    }

    [Fact]
    public void StartUpWithSavedLogin()
    {
        AccessToken.CurrentAccessToken = new AccessToken { UserId = "saved" };
        var facebook = new GameObject().AddComponent<FacebookLogin>();
        Assert.NotNull(map.FB_ProfilePic.sprite);
        Assert.Contains("saved", console.ToString());
        Assert.False(map.Fb_loginButton.activeSelf);
        Assert.True(map.fb_InviteButton.activeSelf);
        new GameObject().AddComponent<FacebookLogin>();
        Assert.Same(facebook, FacebookLogin.Instance);
        // Splitting on "saved" gives two parts only when it appears once, so the second component
        // must not log again.
        Assert.Equal(2, console.ToString().Split("saved").Length);
    }

    [Fact]
    public void Login()
    {
        var facebook = new GameObject().AddComponent<FacebookLogin>();
        Application.internetReachability = NetworkReachability.NotReachable;
        facebook.LoginToFB();
        Assert.Contains("No Internet Access", console.ToString());
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        FB.UserCancels = true;
        facebook.LoginToFB();
        Assert.False(FB.IsLoggedIn);
        FB.UserCancels = false;
        facebook.LoginToFB();
        // The stub's Sprite.Create keeps only the rect, so this width comes from the rect that the
        // login code passes.
        Assert.Equal(50, facebook.fb_image.rect.width);
        Assert.Same(facebook.fb_image, map.FB_ProfilePic.sprite);
    }

    [Fact]
    public void Share()
    {
        var facebook = new GameObject().AddComponent<FacebookLogin>();
        facebook.Share("1200", 3);
        // With no access token, sharing is expected to print nothing.
        Assert.Equal("", console.ToString());
        AccessToken.CurrentAccessToken = new AccessToken();
        facebook.Share("1200", 3);
        Assert.Contains("Level Completed: Completed Level 3 with score of 1200!", console.ToString());
        FB.UserCancels = true;
        facebook.Share("1200", 3);
        // The flag is cleared before the assert so that a failure cannot leave the static flag set
        // for later tests.
        FB.UserCancels = false;
        Assert.Contains("Facebook Share Failed - ", console.ToString());
    }
}
