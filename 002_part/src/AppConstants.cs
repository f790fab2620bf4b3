using UnityEngine;

/// <summary>
/// Preference key names shared by the unlock and purchase code.
/// </summary>
public class AppConstants : MonoBehaviour
{


    // Key for Inapp purchase in PlayStore
    public const string KEY = "YOUR_PLAY_STORE_LICENSE_KEY";
    
    // Is First time for the PlayerPrefs
    public const string IS_FIRST_TIME = "isFirstTime";

  

    // Below are all the packages available for unlocking and inAPP 

    public const string UNLOCK_ALL_FLAVOURS = "UNLOCK_ALL_BG";

    public const string UNLOCK_ALL = "UNLOCK_ALL";

    public const string UNLOCK_REMOVEADS = "UNLOCK_REMOVEADS";
    public const string UNLOCK_ALL_UMBERALLA = "UNLOCK_ALL_UMBERALLA";
    public const string UNLOCK_ALL_BG = "UNLOCK_ALL_BG";
    public const string UNLOCK_ACCESSORIES = "UNLOCK_ACCESSORIES";
    public const string UNLOCK_DRESSES = "UNLOCK_DRESSES";
    public const string UNLOCK_HAIRSYLES = "UNLOCK_HAIRSYLES";
    public const string UNLOCK_MAKEUP = "UNLOCK_MAKEUP";
}
