// Stand-in for the native Android popup plug-in and its device: the dialog is written to the log. The device's
// button press comes back as on the device, as the message onPopUpCallBack sent to the "AndroidPopUp" object.
using UnityEngine;

public static class MNAndroidNative
{
    public static void showMessage(string title, string message, string ok)
    {
        Debug.Log("Android dialog: " + title + ": " + message + " [" + ok + "]");
    }
}
