/*
 * Shows a native Android message box: Create builds a GameObject holding this component, fills
 * title, message and button text, and init passes them to MNAndroidNative.
 */
using UnityEngine;


public class MNAndroidMessage : MNPopup {


	public string ok;


	public static MNAndroidMessage Create( string title, string message) {

		return Create(title, message, "Ok");
	}


	public static MNAndroidMessage Create( string title, string message, string ok) {

		GameObject go =  new GameObject("AndroidPopUp");
		MNAndroidMessage prompt =  go.AddComponent<MNAndroidMessage>();

		prompt.title = title;
		prompt.message = message;
		prompt.ok = ok;

		prompt.init();

		return prompt;
	}



	public void init() {
		MNAndroidNative.showMessage(title, message, ok);
	}



	public void onPopUpCallBack(string buttonIndex) {
		// Any button index reports YES, then the popup object is destroyed.
		OnComplete(MNDialogResult.YES);
		Destroy(gameObject);

	}

}
