// Plays the engine's part: creates the scene's objects, then presses the login and share buttons.
using UnityEngine;
using UnityEngine.UI;

var map = new GameObject().AddComponent<MapScene>();
map.Fb_loginButton = new GameObject();
map.fb_InviteButton = new GameObject();
map.FB_ProfilePic = new Image();
var scene = new GameObject();
scene.AddComponent<SocialController>();
scene.AddComponent<DailyRewaedNext>();
var facebook = scene.AddComponent<FacebookLogin>();
facebook.LoginToFB();
facebook.Share(args[0], int.Parse(args[1]));
