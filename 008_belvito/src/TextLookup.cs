/*
 * Rebuilds each character by XORing its low byte with length minus index, high byte with index,
 * then interns.
 */
using System.Runtime.CompilerServices;

public class TextLookup
{

	public static string Lookup(string a)
	{
		int num = a.Length;
		char[] array = new char[num];
		for (int i = 0; i < array.Length; i++)
		{
            char c = a[i];
			byte b = (byte)(c ^ num - i);
            byte b2 = (byte)(c >> 8 ^ i);
			array[i] = (char)((int)b2 << 8 | (int)b);
		}
		return string.Intern(new string(array));
	}
}
