using UnityEngine;

/// <summary>
/// Thin wrappers over PlayerPrefs. None calls Save, so writes are flushed only when Unity saves
/// prefs itself, as on a normal quit.
/// </summary>
public class MyUtils : MonoBehaviour
{

	// sets the integer value for the key specified
	public static void SetInt(string key,int value)
	{
		PlayerPrefs.SetInt(key,value);
	}

	// gets the integer value for the key specified
	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	// sets the string value for the key specified
	public static void SetString(string key,string value)
	{
		PlayerPrefs.SetString(key,value);
	}

	// gets the string value for the key specified
	public static string GetString(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	// sets the bool value for the key specified
	public static void SetBool(string key,bool value)
	{
		// Booleans are stored as ints, 1 for true and 0 for false.
		if(value)
		{
			PlayerPrefs.SetInt(key,1);
		}
		else
		{
			PlayerPrefs.SetInt(key,0);
		}
	}

	// gets the bool value for the key specified
	public static bool GetBool(string key)
	{
		// A missing key reads as 0, and any value other than exactly 1 reads as false.
		int value = PlayerPrefs.GetInt(key);

		if(value == 1)
		{
			return true;
		}
		else
		{
			return false;
		}

	}
}
