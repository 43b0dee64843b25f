using UnityEngine;

public class MyGuiManager : MonoBehaviour
{

	// Inspector assigned Skin that we'll use to pass the GUISkin
	// to the MyUIBlocks scripts
	public GUISkin guiSkin;

	// Singleton instance of the GuiManager	
	static MyGuiManager instance;


	// Set up the singleton on Awake
	void Awake ()
	{
		// The last Awake wins. GetSkin needs some Awake to have run first.
		instance = this;
	}	




	// Returns the GUISkin to the dialogs
	public static GUISkin GetSkin()
	{
		return instance.guiSkin;
	}

}
