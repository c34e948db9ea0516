/*
 * Holds the PlayerPrefs key names that record which hero was selected.
 */
using UnityEngine;

public class ConstantsVariable  {

	
	//player select characters
	public static readonly string SpidermanCharacterPref = "SPIDERMAN";
	public static readonly string HulkCharacterPref = "HULK";
}
