/*
 * Static save helper whose methods return default values. Load gives default(T), IsDirty gives
 * false, and the string methods give null. TryDecrypt sets its output to null and returns false.
 */
using System.Security.Cryptography;

public class LCSaver
{
	public static void SetDirty(bool bB = true)
	{
	}

	public static bool IsDirty()
	{
		return false;
	}

	public static T Load<T>(string extend = null)
	{
		return default(T);
	}

	public static void Save(object obj, string extend = null)
	{
	}

	public static string GetStringData(object obj)
	{
		return null;
	}

	public static string Encrypt(string plainText, string password)
	{
		return null;
	}

	public static bool TryDecrypt(string cipherText, string password, out string plainText)
	{
		plainText = null;
		return false;
	}

	private const string SAVE_FILE_NAME = "lc_savedata";

	/// <summary>
	/// Public dirty flag; neither SetDirty nor IsDirty reads or writes it.
	/// </summary>
	public static bool m_bDirty;

	private const string PASSWORD = "YOUR_SAVE_PASSWORD";

	private const int Iterations = 5;
}
