using UnityEngine;

/// <summary>
/// Holds ad objects and their links; Start and Update do nothing.
/// </summary>
public class GamesAd : MonoBehaviour
{
    public GameObject[] totalAds;
    public string[] adsLink;
    int ran;


    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    
    }
}
