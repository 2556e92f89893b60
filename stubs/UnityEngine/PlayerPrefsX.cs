// Our own small replacement of the community helper PlayerPrefsX: arrays kept as comma-separated
// strings in PlayerPrefs. A missing key gives an empty array.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static int[] GetIntArray(string key)
	{
		string stored = PlayerPrefs.GetString(key);
		return stored == string.Empty ? new int[0] : Array.ConvertAll(stored.Split(','), int.Parse);
	}

	public static bool SetIntArray(string key, int[] value)
	{
		PlayerPrefs.SetString(key, string.Join(",", value));
		return true;
	}

	public static bool[] GetBoolArray(string key)
	{
		return Array.ConvertAll(GetIntArray(key), v => v != 0);
	}

	public static bool SetBoolArray(string key, bool[] value)
	{
		return SetIntArray(key, Array.ConvertAll(value, v => v ? 1 : 0));
	}
}
