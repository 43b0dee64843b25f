/*
 * Shared popup fields; OnComplete defaults to an empty delegate, so invoking it without
 * subscribers does nothing.
 */
using System;
using UnityEngine;


public class MNPopup : MonoBehaviour {

	
	public string title;
	public string message;
	
	
	public Action<MNDialogResult> OnComplete = delegate(MNDialogResult obj) {};

}
