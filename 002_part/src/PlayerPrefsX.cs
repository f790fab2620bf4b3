/*
 * Stores booleans as PlayerPrefs ints, 1 for true and 0 for false; any other stored value reads as
 * false, and a missing key returns the caller's default.
 */
using UnityEngine;

public class PlayerPrefsX {
		
	public static void SetBool( string name, bool booleanValue ) {
		PlayerPrefs.SetInt( name, booleanValue ? 1 : 0 );
	}
	
	public static bool GetBool( string name ) {
		return PlayerPrefs.GetInt( name ) == 1 ? true : false;
	}
	
	public static bool GetBool (string name, bool defaultValue)	{
		if (PlayerPrefs.HasKey(name))	{
			return GetBool(name);
		}
		return defaultValue;
	}
}
