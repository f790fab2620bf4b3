/*
 * On a first launch, when the IS_FIRST_TIME preference is missing or false, sets that flag and
 * writes false to the unlock and remove-ads preferences through PlayerPrefsX, so later reads find
 * explicit locked values.
 */
using UnityEngine;
using UnityEngine.UI;
public class LockInApps : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefsX.GetBool(AppConstants.IS_FIRST_TIME, false) == false)
        {
            PlayerPrefsX.SetBool(AppConstants.IS_FIRST_TIME, true);
            PlayerPrefsX.SetBool(AppConstants.UNLOCK_ALL, false);
            PlayerPrefsX.SetBool(AppConstants.UNLOCK_REMOVEADS, false);
            PlayerPrefsX.SetBool(AppConstants.UNLOCK_DRESSES, false);
            PlayerPrefsX.SetBool(AppConstants.UNLOCK_ACCESSORIES, false);
            PlayerPrefsX.SetBool(AppConstants.UNLOCK_HAIRSYLES, false);
            PlayerPrefsX.SetBool(AppConstants.UNLOCK_MAKEUP, false);
           
        }      
    }
}
