/*
 * Keeps the game's saved progress values in one lazily created instance backed by PlayerPrefs. The
 * constructor loads all seven values once. Each setter updates its field, writes all seven back
 * and flushes with PlayerPrefs.Save, so a change is stored at once. Getters return the cached
 * field, except Level, which reloads first.
 */
using UnityEngine;

public class Preferences
{
    private static Preferences _instance;

    private int _score = 0;
    private int _rateUs = 0;
    private int _level = 1;
    private int _levelUnlock = 1;
	private int flavourUnlock1 = 1;
	private int flavourUnlock2 = 1;
	private int flavourUnlock3 = 1;

    private Preferences()
    {
        Load();
    }

    public static Preferences Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Preferences();
            }

            return _instance;
        }
    }

    private void Load()
    {
        // The second arguments are defaults used when a key is absent, so a fresh install starts
        // at level 1, score 0, rateUs 0 and every unlock at 1.
        _level = PlayerPrefs.GetInt("level", 1);
        _score = PlayerPrefs.GetInt("score", 0);
        _rateUs = PlayerPrefs.GetInt("rateUs", 0);
        _levelUnlock = PlayerPrefs.GetInt("levelUnlock", 1);
		flavourUnlock1 = PlayerPrefs.GetInt("flavorUnlock1", 1);
		flavourUnlock2 = PlayerPrefs.GetInt("flavorUnlock2", 1);
		flavourUnlock3 = PlayerPrefs.GetInt("flavorUnlock3", 1);
    }

    private void Save()
    {
        PlayerPrefs.SetInt("level", _level);
        PlayerPrefs.SetInt("rateUs", _rateUs);
        PlayerPrefs.SetInt("levelUnlock", _levelUnlock);
        PlayerPrefs.SetInt("score", _score);
		PlayerPrefs.SetInt("flavorUnlock1", flavourUnlock1);
		PlayerPrefs.SetInt("flavorUnlock2", flavourUnlock2);
		PlayerPrefs.SetInt("flavorUnlock3", flavourUnlock3);
        PlayerPrefs.Save();
    }

    public int Level
    {
        get
        {
            // Reloading here makes Level reflect values written to PlayerPrefs elsewhere, and it
            // also replaces every other cached field with its stored value.
            Load();

            return _level;
        }
        set
        {
            _level = value;
            Save();
        }
    }

    public int Score
    {
        get
        {
            return _score;
        }
        set
        {
            _score = value;
            Save();
        }
    }

    public void Reset()
    {
        // DeleteAll clears every PlayerPrefs key, not only the seven here, and the reload then
        // restores the defaults.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();

        Load();
    }

    public int RateUs
    {
        get
        {
            return _rateUs;
        }
        set
        {
            _rateUs = value;
            Save();
        }
    }

    public int LevelUnlock
    {
        get
        {
            return _levelUnlock;
        }
        set
        {
            _levelUnlock = value;
            Save();
        }
    }
	public int UnlockFlavour1
	{
		get
		{
			return flavourUnlock1;
		}
		set
		{
			flavourUnlock1 = value;
			Save();
		}
	}
	public int UnlockFlavour2
	{
		get
		{
			return flavourUnlock2;
		}
		set
		{
			flavourUnlock2 = value;
			Save();
		}
	}
	public int UnlockFlavour3
	{
		get
		{
			return flavourUnlock3;
		}
		set
		{
			flavourUnlock3 = value;
			Save();
		}
	}
}
