using UnityEngine;
using System.Collections;

/// <summary>
/// Lazily created singleton holding what the scenes share: the player's choices and the scene
/// flags.
/// </summary>
public class GameManager
{
	private static GameManager _instance;

	public bool isComeFromGameplay;
	public int selectedglass;
	public int selectedlid;
	public int selectedFlavour;
	// Counts from 1.
	public int selectedOp = 1;
	public int selectedFrieShape;
	public int Arrcount;
	public int SelectedScene;
	public int SelectedDumpling;
	public bool isSceneThree;
	public int sceneNo;
	public int selectedSlush;
	// Held down while the final scene's pour button is pressed.
	public bool btnPressed;
	public bool isActiveSlush;

	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameManager();
			}

			return _instance;
		}
	}

	/// <summary>
	/// Must be started with StartCoroutine; waits one second, then springs the Character to local y.
	/// </summary>
	public IEnumerator showDialgue(float y)
	{
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Character"), iTween.Hash("y", y, "islocal", true, "time", 1f, "easeType", iTween.EaseType.spring));
	}

	public void playRandomSound()
	{
		// Random.Range with ints excludes the upper bound, so this picks "s1" or "s2".
		GameObject.Find("s" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
	}
}
