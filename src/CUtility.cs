/*
 * Shares one static StringBuilder and a helper that empties it for reuse.
 */
using UnityEngine;
using System.Text;

public class CUtility
{
	public static StringBuilder StrBuilder = new StringBuilder();

	public static void StringBuilderClear()
	{
		// Removing the full length leaves the builder empty.
		StrBuilder.Remove(0, StrBuilder.Length);
	}
}
