// Stand-in for the ad service: no ad is shown here; each call only logs that one would show.
using UnityEngine;

public class AdInitializer
{
    public static void ShowGameplayExitDialogueAdd () => Debug.Log ("Ad would show: gameplay exit dialogue");
    public static void ShowBackToMainMenuScreenAdd () => Debug.Log ("Ad would show: back to main menu");
}
