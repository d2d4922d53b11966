/*
 * Publishes the login and invite buttons and profile image through a static Instance that Awake
 * sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapScene : MonoBehaviour
{
    public static MapScene Instance;
    public GameObject Fb_loginButton;
    public GameObject fb_InviteButton;
    public Image FB_ProfilePic;

    private void Awake()
    {
        Instance = this;
    }
}
