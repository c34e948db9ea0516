//Scene names the gameplay moves between

public class MASHGameplaySettings
{
	public static string getMAIN_MENU_NAME()
	{
		return "MainMenu";
	}
}
