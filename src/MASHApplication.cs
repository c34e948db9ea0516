using UnityEngine;

//This manages the application as a whole in a general sense

public class MASHApplication
{
	public static int MainMenuDisplayCount = 0;
	public static void LoadLevel(string name)
	{
		// Set before switching scenes, because the loading scene reads this key.
		PlayerPrefs.SetString("MASHSceneToLoadName", name);
		Application.LoadLevel("loading");
	}
}
