/*
 * Drives a selection screen where the player picks a glass and a lid from two dialogs and chooses
 * a flavour, storing the choices on GameManager and loading other scenes. buttonFun opens a dialog
 * and remembers which one in tempCount, and itemsSelectioncontrols reads tempCount to decide
 * whether a pick is a glass or a lid.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
    float xPos;
    int unlockItemNo;
    public GameObject[] diag;
    int carCount=0;
    int tempCount;
    public Sprite[] spr1, spr2;
    public GameObject glassbtn, lidbtn;
    float inc = 1f;

    void Start()
    {
                GameManager.Instance.isComeFromGameplay = true;
            adsManager.Instance.RequestInterstitial();
            adsManager.Instance.showAdmobIntertitial();
    }

    #region Custom Methods
    /// <summary>
    /// k is 1-based, so picking item 3 stores index 2 and shows spr1[2] or spr2[2]. The next button
    /// is enabled only after a lid pick.
    /// </summary>
    public void itemsSelectioncontrols(int k)
    {
        diag[0].SetActive(false);
        diag[1].SetActive(false);
        glassbtn.SetActive(true);
        lidbtn.SetActive(true);
        GameObject.Find("Complection_Par2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("SparkSound").GetComponent<AudioSource>().Play();
        if (tempCount == 1)
        {
            GameManager.Instance.selectedglass = k - 1;
            GameObject.Find("glassSpr").GetComponent<SpriteRenderer>().sprite = spr1[k - 1];
        }
        else
        {
            GameManager.Instance.selectedlid = k - 1;
            GameObject.Find("lidspr").GetComponent<SpriteRenderer>().sprite = spr2[k - 1];
            GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    public void buttonFun(int k)
    {
        diag[0].SetActive(false);
        diag[1].SetActive(false);
        // k is 1 for the glass dialog and 2 for the lid dialog, matching how
        // itemsSelectioncontrols treats tempCount 1 as glass.
        diag[k - 1].SetActive(true);
        glassbtn.SetActive(false);
        lidbtn.SetActive(false);
        tempCount = k;
    }
    public void cross(int k)
    {
        diag[0].SetActive(false);
        diag[1].SetActive(false);
        glassbtn.SetActive(true);
        lidbtn.SetActive(true);
    }
    #endregion
    public void Levels(int btnNo)
    {
        GameObject.Find("btnClick (1)").GetComponent<AudioSource>().Play();
        GameManager.Instance.selectedFlavour = btnNo;

        Application.LoadLevel(3);
    }
    public void backBtn()
    {
        Application.LoadLevel(1);
    }
    public void nextBtn()
    {
        Application.LoadLevel(3);
    }
}
