/*
 * Runs the final decorating scene for a drink in a glass. Start restores the chosen glass, lid and
 * slush from GameManager, and Update pours or pauses the slush while GameManager's btnPressed flag
 * is set. A category button opens one dialogue panel and remembers the category in tempVar and its
 * sprite set in sprArr, so the next item press can put the chosen sprite on the matching renderer.
 * A chain of iTween callbacks and coroutines moves a pan around a pizza, guarded by
 * pizzaBakingStarted and countBaking. Other handlers take and save screenshots, load other scenes
 * after resetting Arrcount, and shrink the juice on each lick.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class Scene4 : MonoBehaviour {
    private AudioSource thisAudio;
    /// <summary>
    /// Set with sprArr by btnSelectionnnnn, one string per category number.
    /// </summary>
    private string dialgueCategory;
    private string imageStr;
    /// <summary>
    /// Panels for the item categories, matched 1-based to category numbers: category i opens
    /// dialgues[i - 1].
    /// </summary>
    public GameObject[] dialgues;
    /// <summary>
    /// Counts finished baking cycles; placeonTable and takeBack read it to stop the pan loop after
    /// the second pass.
    /// </summary>
    private int countBaking;
    private int sceneno = 0;
    private bool isDialogueDisable = false;
    /// <summary>
    /// Selects the branch in reversePanEfect and placeonTable: false while the pizza is being
    /// carried to the stove, true once it is baking.
    /// </summary>
    private bool pizzaBakingStarted = false;
    private bool isPizzaDone = false;
    private bool isCheese = false;
    private bool startEating = false;
    private bool isCaptureStarted = false;
    public GameObject bakingBg;

    /// <summary>
    /// Sprite-name prefix for the sauce options; placeonTable also checks it for "heart" to move
    /// the pizza once baking ends.
    /// </summary>
    private string sauceTypes = "circle";
    private int temp = 1;
    private int tempSauce = 1;
    private int tempShape = 1;
    /// <summary>
    /// Starting alpha for the baked pizza shape; changeOpacity adds to it on every pass.
    /// </summary>
    private float inc = 0.5f;
    public GameObject scrollBar;
    private int count = 1;

    public GameObject sideorder;
    public GameObject sideorderBtn;
    private float incc = 0.1f;
    /// <summary>
    /// Current vertical scale of JuiceWater, starting full at 1 and lowered by 0.1 on each lick.
    /// </summary>
    private float Desc = 1f;
    public GameObject fbbtn;
    public GameObject replaybtn;
    public GameObject screenshotBtn;
    public GameObject finalSceneEatBtn;
    private int picCount = 0;

    private string folder = "frame dumps";
    private int tempFileCount = 0;
    private int frameCount = 0;
    private float valueLick = 1f;
    private int isLick = 1;
    private bool isTongue = false;
    private bool islickingStart = false;
    /// <summary>
    /// Used as the suffix of the "btn" preference key written by unlockItem.
    /// </summary>
    private int tempSelection = 0;
    public GameObject dummyRect;
    public GameObject[] masks;
    private int glassno = 1;
    public GameObject drinkBtn;
    public GameObject eatBtn;
    public GameObject btns;
    public Sprite[] sprCheeseBall;
    public Sprite[] diag1;
    public Sprite[] diag2;
    public Sprite[] diag3;
    public Sprite[] diag4;
    public Sprite[] diag5;
    public Sprite[] diag6;
    public Sprite[] sprArr;
    /// <summary>
    /// Category number from the last btnSelectionnnnn call, read by onItemsPresss to pick the
    /// renderer that gets the item.
    /// </summary>
    private int tempVar;
    private int navControl = 1;
    public GameObject[] chickenWings;
    public Sprite[] glassArr;
    public Sprite[] lidArr;
    public GameObject[] slushinGlass;
    // Use this for initialization
    void Start() {
        // Marks this scene in GameManager, and Arrcount 8 is reset to 0 by every handler here that
        // loads another scene.
        GameManager.Instance.sceneNo = 6;
        Debug.Log("selected flavour scene4" + GameManager.Instance.selectedFlavour);
        thisAudio = this.GetComponent<AudioSource>();
        // Only the child of slushinglass at the chosen slush index is made visible, so
        // selectedSlush must be a valid child index; glassArr and lidArr must likewise cover
        // selectedglass and selectedlid.
        GameObject.Find("slushinglass").transform.GetChild(GameManager.Instance.selectedSlush).GetComponent<SpriteRenderer>().enabled = true;
        GameManager.Instance.Arrcount = 8;
        GameObject.Find("glass").GetComponent<SpriteRenderer>().sprite = glassArr[GameManager.Instance.selectedglass];
        GameObject.Find("glasslid").GetComponent<SpriteRenderer>().sprite = lidArr[GameManager.Instance.selectedlid];
        PlayerPrefsX.SetBool("rateus", true);
        adsManager.Instance.showAppLovin();
    }
    public void drinkSlushStarted(int k)
    {

    }
    public void drinkSlush()
    {
        GameObject.Find("pointer").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("drinkBox").GetComponent<tk2dButton>().enabled = true;
        GameManager.Instance.isActiveSlush = true;
        GameObject.Find("eat").SetActive(false);
    }
    IEnumerator enable()
    {
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("Tongue"), iTween.Hash("z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f));
        GameObject.Find("lickingParticle").GetComponent<ParticleSystemRenderer>().enabled = false;
        GameObject.Find("lickingParticle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("Tongue"), iTween.Hash("z", 1f, "easeType", iTween.EaseType.linear, "time", 0.1f));
        isTongue = false;
    }
    // Update is called once per frame
    void Update() {
        // The pour follows the hold state frame by frame: while btnPressed is true the slush tween
        // runs, and the isPlaying check stops the pour sound from restarting on every frame.
        if (GameManager.Instance.btnPressed)
        {
            Debug.Log("1");
            iTween.Resume(GameObject.Find("slushinglass"));
            GameObject.Find("pointer").GetComponent<SpriteRenderer>().enabled = false;
            if(!GameObject.Find("slush_pour").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("slush_pour").GetComponent<AudioSource>().Play();
            }
        }
        // On release the tween is paused rather than stopped, so the next press continues the pour
        // from where it left off.
        if(!GameManager.Instance.btnPressed)
        {
            Debug.Log("2");
            iTween.Pause(GameObject.Find("slushinglass"));
            GameObject.Find("slush_pour").GetComponent<AudioSource>().Stop();
        }
    }
    public void backBtn()
    {
        GameManager.Instance.Arrcount = 0;
        Application.LoadLevel(3);
    }
    public void nextBtn() {
        GameObject.Find("Burst (6)").GetComponent<ParticleSystem>().Play();
        thisAudio.Play();
        isDialogueDisable = false;
        // sceneno and the RECT collider switch the scene to its final stage; FinalSceneBtns then
        // slides into view.
        sceneno = 1;
        GameObject.Find("ButtonsBar").SetActive(false);
        GameObject.Find("RECT").GetComponent<BoxCollider>().enabled = true;

        iTween.MoveTo(GameObject.Find("FinalSceneBtns"), iTween.Hash("y", 0.23f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 1f));
        GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();


        adsManager.Instance.showAppLovin();
    }

    public void btnSelectionnnnn(int i)
    {
        // Stored before anything else so a later onItemsPresss knows which sprite set and renderer
        // to use.
        tempVar = i;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        btns.SetActive(false);
        // Only the panel whose 1-based number equals i opens; an i of 0 or above the panel count
        // opens none. Example: i = 3 opens dialgues[2].
        for(int a = 0;a < dialgues.Length;a ++)
        {
            if(i == a + 1)
            {
                dialgues[a].SetActive(true);
            }
        }
        // Each category picks its sprite set; for example i = 3 makes sprArr diag3 and the
        // category "button (".
        if(i == 1)
        {
            dialgueCategory = "_03";
            sprArr = diag1;
            
        }
        if(i == 2)
        {
            dialgueCategory = "mouth (";
            sprArr = diag2;
        }
        if(i == 3)
        {
            sprArr = diag3;
            dialgueCategory = "button (";
        }
        if(i == 4)
        {
            sprArr = diag4;
            dialgueCategory = "eyes (";
        }
        if(i == 5)
        {
            sprArr = diag5;
            dialgueCategory = "bowtie (";
        }
        if(i == 6)
        {
            sprArr = diag6;
            dialgueCategory = "hats (";
        }
    }
    public void crossBtn(int k)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        btns.SetActive(true);
        for(int a = 0;a < dialgues.Length;a ++)
        {
            dialgues[a].SetActive(false);
        }
    }


    /// <summary>
    /// k is 1-based within sprArr, so k = 1 places sprArr[0]; a k of 0 or past the end of the set
    /// throws.
    /// </summary>
    public void onItemsPresss(int k)
    {
        GameObject.Find("SparkSound").GetComponent<AudioSource>().Play();
        btns.SetActive(true);
        // Random.Range with ints excludes the upper bound, so this plays "s1" or "s2", and the
        // next line plays one of Complection_Par1 to Complection_Par3.
        GameObject.Find("s" + UnityEngine.Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        GameObject.Find("Complection_Par" + UnityEngine.Random.Range(1, 4)).GetComponent<ParticleSystem>().Play();
        // Category 1 swaps the background and is the one choice that shows and enables the next
        // button; categories 2 to 6 each make one decoration renderer visible before setting its
        // sprite.
        if(tempVar == 1)
        {
            GameObject.Find("bgSprRend (1)").GetComponent<SpriteRenderer>().sprite = sprArr[k - 1];
            GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (tempVar == 2)
        {
            GameObject.Find("sprEyes").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sprEyes").GetComponent<SpriteRenderer>().sprite = sprArr[k - 1];
        }
        if (tempVar == 3)
        {
            GameObject.Find("sprMouth").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sprMouth").GetComponent<SpriteRenderer>().sprite = sprArr[k-1];
        }
        if(tempVar == 4)
        {
            GameObject.Find("sprSticker").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sprSticker").GetComponent<SpriteRenderer>().sprite = sprArr[k-1];
        }
        if (tempVar == 5)
        {
            GameObject.Find("sprStraw").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sprStraw").GetComponent<SpriteRenderer>().sprite = sprArr[k-1];
        }
        if (tempVar == 6)
        {
            GameObject.Find("sprStrawSticker").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sprStrawSticker").GetComponent<SpriteRenderer>().sprite = sprArr[k-1];
        }

        // Every panel closes after a pick, matching the btns bar shown again above.
        for(int a = 0;a < dialgues.Length;a ++)
        {
            dialgues[a].SetActive(false);
        }
    }
    void disableFunc()
    {
        for (int a = 0; a < dialgues.Length; a++)
        {
            dialgues[a].SetActive(false);
        }
    }
    void enableFunc()
    {
        for (int a = 0; a < dialgues.Length; a++)
        {
            dialgues[a].SetActive(true);
        }
    }
    /// <summary>
    /// Child 0 of sauceDialgue is skipped; children 1 to 6 get sprites named from the current sauce
    /// type, for example "circle" and a = 2 give "circlesauce (2)".
    /// </summary>
    void changeShapes()
    {
        for (int a = 1; a <= 6; a++)
        {
            GameObject.Find("sauceDialgue").transform.GetChild(a).gameObject.GetComponent<tk2dSprite>().SetSprite(sauceTypes + "sauce (" + a + ")");
        }
    }
    public void prevBtnn(int j)
    {
        // navControl 2 means the second page is showing: this slides object2 out and object1 back
        // and hides next; otherwise the press leaves for scene 4.
        if(navControl == 2)
        {
            navControl = 1;
            GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("object2"), iTween.Hash("x", -6.18f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f));
            iTween.MoveTo(GameObject.Find("object1"), iTween.Hash("x", -0.27f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f));
        }
        else
        {
            GameManager.Instance.Arrcount = 0;
            Application.LoadLevel(4);
        }
    }
    /// <summary>
    /// GameObject.Find returns only active objects, so once Btns, next and prev are hidden here,
    /// later lookups by those names return null.
    /// </summary>
    public void nextBtnn(int j)
    {
        GameObject.Find("Btns").SetActive(false);
        GameObject.Find("next").SetActive(false);
        GameObject.Find("prev").SetActive(false);
        iTween.MoveTo(GameObject.Find("FinalBtns"), iTween.Hash("x", -7.24f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f));
    }

    /// <summary>
    /// Overload without a parameter: re-enables navigation, raises ButtonsBar and slides every
    /// dialogue panel down out of view.
    /// </summary>
    public void crossBtn() {
        thisAudio.Play();
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("prev").GetComponent<tk2dButton>().enabled = true;
        iTween.MoveTo(GameObject.Find("ButtonsBar"), iTween.Hash("y", 0.23f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.1f));
        isDialogueDisable = true;
        for (int a = 0; a < dialgues.Length; a++)
        {
            iTween.MoveTo(dialgues[a], iTween.Hash("y", -6.64f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.4f, "onComplete", string.Empty, "oncompletetarget", gameObject));
        }
    }

    /// <summary>
    /// Pulses each child of every non-null panel in turn, skipping child 0: the scale grows by 0.1
    /// for 0.2 seconds and then returns, so each child takes 0.4 seconds. Example: a child at scale
    /// (1, 1) goes to (1.1, 1.1) and back.
    /// </summary>
    IEnumerator scaleUpEffect()
    {
        for (int i = 0; i < dialgues.Length; i++)
        {
            if (dialgues[i] != null)
            {
                for (int k = 0; k < dialgues[i].transform.childCount; k++)
                {
                    float ScX = dialgues[i].transform.GetChild(k).gameObject.transform.localScale.x;
                    float ScY = dialgues[i].transform.GetChild(k).gameObject.transform.localScale.y;
                    if(k != 0)
                    {
                        iTween.ScaleTo(dialgues[i].transform.GetChild(k).gameObject, iTween.Hash("x", ScX + 0.1f, "y", ScY + 0.1f, "easeType", iTween.EaseType.easeInBounce, "time", 0.1f));
                        yield return new WaitForSeconds(0.2f);
                        iTween.ScaleTo(dialgues[i].transform.GetChild(k).gameObject, iTween.Hash("x", ScX, "y", ScY, "easeType", iTween.EaseType.easeInBounce, "time", 0.1f));
                        yield return new WaitForSeconds(0.2f);
                    }
                    
                }
            }
        }
    }

    IEnumerator addcol()
    {
        yield return new WaitForSeconds(1f);
        // The collider is added after a one-second delay and then given a fixed center and size in
        // the Cupcake's local space.
        GameObject.Find("Cupcake").AddComponent<BoxCollider>();
        GameObject.Find("Cupcake").GetComponent<BoxCollider>().center = new Vector3(0.23f, 1.17f, 10f);
        GameObject.Find("Cupcake").GetComponent<BoxCollider>().size = new Vector3(5.77f, 4f, 0f);
    }

    void bakingScene()
    {
        GameObject.Find("prev").GetComponent<tk2dButton>().enabled = false;
        // Starts the baking loop: iTween calls reversePanEfect by name on this object when the pan
        // reaches y -1.43.
        iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -1.43f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", gameObject));
        
    }
    /// <summary>
    /// Before baking, the pizza is parented to the pan so it travels with it; after baking it is
    /// unparented so it stays while the pan leaves, and takeBack is queued to run when the pan is
    /// down.
    /// </summary>
    void reversePanEfect()
    {
        if (!pizzaBakingStarted)
        {
            if (countBaking <= 1)
            {
                // The -9.845722 target has no islocal flag, so it is a world position, unlike the
                // local moves elsewhere.
                GameObject.Find("Pizza").transform.parent = GameObject.Find("pan").transform;
                iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -9.845722f, "time", 0.5f, "easeType", "linear", "onComplete", string.Empty, "oncompletetarget", gameObject));
            }
        }
        else
        {
            GameObject.Find("Pizza").transform.parent = null;
            StartCoroutine(changePizzaShape());
            iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -9.845722f, "time", 0.5f, "easeType", "linear", "onComplete", "takeBack", "oncompletetarget", gameObject));
        }
        StartCoroutine(placeonTable());
    }

    /// <summary>
    /// Does nothing once baking has started, so the calls from later pan moves only run the
    /// callback chain. Trace from countBaking 0: after 2 seconds the stove shows and the pan rises
    /// to -1.43; reversePanEfect then drops the pan, and takeBack raises it again with countBaking
    /// 1; the second pass takes the countBaking == 1 branch, which hides the stove and shows the
    /// side order.
    /// </summary>
    IEnumerator placeonTable()
    {
        if (!pizzaBakingStarted)
        {
            Debug.Log("count baking" + countBaking);
            yield return new WaitForSeconds(2f);
            
            bakingBg.SetActive(true);
            GameObject.Find("stovesound").GetComponent<AudioSource>().Play();
            pizzaBakingStarted = true;
            if (countBaking == 1)
            {
                bakingBg.SetActive(false);
                sideorderBtn.SetActive(true);
                GameObject.Find("stovesound").GetComponent<AudioSource>().Stop();
                GameObject.Find("prev").GetComponent<tk2dButton>().enabled = true;
                iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -3.19f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", transform.gameObject));

                // The heart sauce gets a fixed pizza height one second after the final move
                // starts.
                if (sauceTypes == "heart")
                {
                    yield return new WaitForSeconds(1f);
                    GameObject.Find("Pizza").transform.position = new Vector3(GameObject.Find("Pizza").transform.position.x, -2.32f, 30f);
                }
            }
            else
            {
                iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -1.43f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", transform.gameObject));
            }
        }
    }

    /// <summary>
    /// Runs only while countBaking is 0: after 5 seconds it clears pizzaBakingStarted and raises
    /// the pan again, then counts the cycle, so the next reversePanEfect takes the first branch.
    /// </summary>
    IEnumerator takeBack()
    {

        if (countBaking < 1)
        {
            yield return new WaitForSeconds(5f);
            pizzaBakingStarted = false;
            iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -1.43f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", transform.gameObject));
            countBaking++;
        }
        
    }

    IEnumerator changePizzaShape()
    {
        yield return new WaitForSeconds(0.5f);
        // The cheese flag is cleared before the wait, so overlapping calls melt the cheese only
        // once. Each tagged piece is shrunk to zero, given the melted sprite from PizzaCheese's
        // collection, grown back to full size over 2 seconds and drawn at sorting order 15.
        if (isCheese)
        {
            isCheese = false;
            yield return new WaitForSeconds(0.7f);
            GameObject[] go1 = GameObject.FindGameObjectsWithTag("cheese");
            foreach (GameObject temp1 in go1)
            {
                temp1.transform.localScale = new Vector3(0f, 0f, 0f);
                temp1.GetComponent<tk2dSprite>().Collection = GameObject.Find("PizzaCheese").GetComponent<tk2dSprite>().Collection;
                temp1.GetComponent<tk2dSprite>().SetSprite("meltedcheese_03");
                iTween.ScaleTo(temp1, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 2f));
                temp1.GetComponent<tk2dSprite>().SortingOrder = 15;
            }
        }
        StartCoroutine(changeOpacity(0.01f));
        
    }
    /// <summary>
    /// Each pass adds value to inc, waits 0.4 seconds, moves Mainbg and PizzaShape to the bakePizza
    /// collection and sets the shape alpha, then starts the next pass with 0.1. From inc 0.5 the
    /// alpha goes 0.51, 0.61, 0.71 and so on; with tempShape 1 the sprite name is "shape11".
    /// </summary>
    IEnumerator changeOpacity(float value)
    {
        inc = inc + value;
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Mainbg").GetComponent<tk2dSprite>().Collection = GameObject.Find("bakePizza").GetComponent<tk2dSprite>().Collection;
        GameObject.Find("PizzaShape").GetComponent<tk2dSprite>().Collection = GameObject.Find("bakePizza").GetComponent<tk2dSprite>().Collection;
        GameObject.Find("PizzaShape").GetComponent<tk2dSprite>().SetSprite("shape" + tempShape + "1");
        GameObject.Find("Mainbg").GetComponent<tk2dSprite>().SetSprite("bg");
        GameObject.Find("PizzaShape").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, inc);
        StartCoroutine(changeOpacity(0.1f));
    }

    public void replayBtnPressed()
    {
        GameManager.Instance.Arrcount = 0;
        Application.LoadLevel(1);
        adsManager.Instance.showAdmobIntertitial();
    }
    public void eatBtnn()
    {
        // The null check covers the case where "eat" is already inactive, for example after
        // drinkSlush, since Find does not return inactive objects.
        if(GameObject.Find("eat")!=null)
            GameObject.Find("eat").SetActive(false);
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        startEating = true;
        GameObject.Find("col").GetComponent<BoxCollider>().enabled = true;
    }
    public void screenshot()
    {
        // isCaptureStarted is private and only ever set to true, so each instance of the scene
        // takes at most one capture here; the first name is "ScreenShot1.png".
        if (!isCaptureStarted)
        {
            isCaptureStarted = true;
            Debug.Log("inside pic");
            picCount += 1;
            string tempStr = "ScreenShot" + picCount + ".png";
            Application.CaptureScreenshot(tempStr);
            // CaptureScreenshot writes the file at the end of the frame, so it does not exist yet
            // at this check and the activity indicator starts.
            if (!System.IO.File.Exists(tempStr))
            {
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
                Handheld.StartActivityIndicator();
            }
        }
    }
    public void homeBtn()
    {
        GameManager.Instance.Arrcount = 0;
        Application.LoadLevel(1);
        adsManager.Instance.showAdmobIntertitial();
    }
    public void capimage()
    {
        // frameCount is zero-padded to six digits, so the first dump is "000000.png" in the folder
        // above the working directory.
        string number = string.Format("{0:000000}", frameCount);
        Application.CaptureScreenshot("../" + folder + "/" + number + ".png");
        frameCount += 1;
        
        // The final-scene buttons are hidden here; GetScreenshot shows them again once the image
        // is loaded.
        fbbtn.SetActive(false);
        screenshotBtn.SetActive(false);
        finalSceneEatBtn.SetActive(false);
        replaybtn.SetActive(false);

        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
        Handheld.StartActivityIndicator();
        SaveScreenshot(Application.persistentDataPath + "/screen2.png");
    }
    public void SaveScreenshot(string filePath)
    {
        // Encodes the texture from GetScreenshot as PNG and overwrites any file at filePath.
        Texture2D shot = GetScreenshot(CaptureMethod.AppCapture_Synch);
        byte[] pngData = shot.EncodeToPNG();
        File.WriteAllBytes(filePath, pngData);
    }
    public Texture2D GetScreenshot(CaptureMethod method)
    {
        // Only AppCapture_Synch produces a texture; any other method returns null.
        if (method == CaptureMethod.AppCapture_Synch)
        {
            // Store a temporary screenshot
            string tempFilePath = Application.persistentDataPath + "/DonutShop"+ tempFileCount + ".png";
            tempFileCount++;
            Application.CaptureScreenshot(Path.GetFileName(tempFilePath));
            // Load it into WWW and wait until it's done
            WWW imgFile = new WWW("file://" + tempFilePath.Replace(Path.DirectorySeparatorChar.ToString(), "/"));
            // The texture is sized to the screen with RGB24 and no mipmaps; LoadImageIntoTexture
            // replaces its size and contents with the loaded image.
            Texture2D shot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            while (!imgFile.isDone) ;
            imgFile.LoadImageIntoTexture(shot);
            Handheld.StopActivityIndicator();
            fbbtn.SetActive(true);
            screenshotBtn.SetActive(true);
            finalSceneEatBtn.SetActive(true);
            replaybtn.SetActive(true);
            StartCoroutine(openfolder());
            // The temporary file is deleted once its pixels are in the texture; the caller owns
            // the returned texture.
            File.Delete(tempFilePath);
            return shot;
        }
        return null;
    }

    IEnumerator openfolder()
    {
        yield return new WaitForSeconds(2f);
        Application.OpenURL(Application.persistentDataPath);
    }
    /// <summary>
    /// Turns on the Fireworks emitter for one second at sorting order 800, so the sparks draw above
    /// the scene.
    /// </summary>
    public IEnumerator emitSpark()
    {
        GameObject.Find("SparkSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Fireworks").GetComponent<EllipsoidParticleEmitter>().emit = true;
        GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().sortingOrder = 800;
        yield return new WaitForSeconds(1f);
        GameObject.Find("Fireworks").GetComponent<EllipsoidParticleEmitter>().emit = false;
    }

    /// <summary>
    /// Waits two seconds and starts itself again; it changes no state.
    /// </summary>
    IEnumerator particleSys()
    {
        yield return new WaitForSeconds(2f);
        StartCoroutine(particleSys());
    }
    public void licking()
    {
        // After ten licks Desc is near 0; float rounding decides whether the <= 0 test passes on
        // that call or the next, and only then is the dummyRect button turned off.
        Desc -= 0.1f;
        GameObject.Find("JuiceWater").transform.localScale = new Vector3(GameObject.Find("JuiceWater").transform.localScale.x, Desc, 1f);

        if (Desc <= 0)
        {
            GameObject.Find("dummyRect").GetComponent<tk2dButton>().enabled = false;
        }

        // Every lick hides all children of bowlItem3 and, if it is still active, the orange.
        for (int k = 0; k < GameObject.Find("bowlItem3").gameObject.transform.childCount; k++)
        {
            GameObject.Find("bowlItem3").gameObject.transform.GetChild(k).gameObject.SetActive(false);
        }
        if(GameObject.Find("orange")!=null)
            GameObject.Find("orange").SetActive(false);
    }
    public void unlockItem()
    {
        // A value of 10 marks a slot as unlocked; a key that was never set reads 0, so its lock
        // mesh stays visible.
        PlayerPrefs.SetInt("btn" + tempSelection, 10);
        Debug.Log("inside ad calback");
        if (PlayerPrefs.GetInt("btn1") == 10)
        {
            GameObject.Find("LOCK" + 1).GetComponent<MeshRenderer>().enabled = false;
        }
        if (PlayerPrefs.GetInt("btn2") == 10)
        {
            GameObject.Find("LOCK" + 2).GetComponent<MeshRenderer>().enabled = false;
        }
        if (PlayerPrefs.GetInt("btn3") == 10)
        {
            GameObject.Find("LOCK" + 3).GetComponent<MeshRenderer>().enabled = false;
        }
        checklocks();
    }
    /// <summary>
    /// Hides the lock mesh of each of slots 1 to 3 whose stored value is 10, matching the state
    /// saved by unlockItem.
    /// </summary>
    private void checklocks()
    {
        if (PlayerPrefs.GetInt("btn1") == 10)
        {
            GameObject.Find("LOCK" + 1).GetComponent<MeshRenderer>().enabled = false;
        }
        if (PlayerPrefs.GetInt("btn2") == 10)
        {
            GameObject.Find("LOCK" + 2).GetComponent<MeshRenderer>().enabled = false;
        }
        if (PlayerPrefs.GetInt("btn3") == 10)
        {
            GameObject.Find("LOCK" + 3).GetComponent<MeshRenderer>().enabled = false;
        }
    }
    public void lickBtn(int i)
    {
        // Hides the eat prompt and enables dummyRect, whose presses feed licking.
        GameObject.Find("eat").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("dummyRect").GetComponent<tk2dButton>().enabled = true;
    }
}
