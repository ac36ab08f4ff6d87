// Stand-in for the PlayerPrefsX plug-in: bool arrays kept in PlayerPrefs as strings of '1' and '0'.
using UnityEngine;

public class PlayerPrefsX
{
	/// <summary>
	/// A key never set gives defaultSize copies of defaultValue.
	/// </summary>
	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			bool[] values = new bool[defaultSize];
			for (int i = 0; i < defaultSize; i++)
				values[i] = defaultValue;
			return values;
		}
		string saved = PlayerPrefs.GetString(key);
		bool[] array = new bool[saved.Length];
		for (int i = 0; i < saved.Length; i++)
			array[i] = saved[i] == '1';
		return array;
	}

	public static void SetBoolArray(string key, bool[] values)
	{
		string saved = string.Empty;
		for (int i = 0; i < values.Length; i++)
			saved += values[i] ? '1' : '0';
		PlayerPrefs.SetString(key, saved);
	}
}
