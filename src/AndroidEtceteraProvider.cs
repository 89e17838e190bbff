/*
 * Wraps native Android dialogs (an alert, a one- or two-field prompt and an update alert) called
 * as static methods of the etcetera plugin class. Each call passes gameObject.name so the replies
 * come back to this object. The public On... methods receive those replies and raise the matching
 * events. The events start with empty delegates, so they can be raised without subscribers.
 */
using UnityEngine;

public class AndroidEtceteraProvider : MonoBehaviour 
{
	public event AdAction FalseBackFromBackgroundEvent = delegate {};
	
	public event AdActionString PopupButtonClickEvent = delegate {};
	public event AdAction PopupCancelledEvent = delegate {};
	
	public event AdActionString PromptWithOneFieldFinishedEvent = delegate {};
	public event AdActionDoubleString PromptWithTwoFieldFinishedEvent = delegate {};
	public event AdAction PromptCancelledEvent = delegate {};
	
	public event AdAction UpdatePopupFinnishedEvent = delegate {};
	
	#region Internal event handlers
	
	void OnFalseBackFromBackground()
	{
		FalseBackFromBackgroundEvent ();
	}
	
	public void OnUpdatePopupFinnished()
	{
		UpdatePopupFinnishedEvent();
	}
	
	public void OnPopupClick(string button)
	{
		PopupButtonClickEvent(button);
	}
	
	public void OnPomptFinished (string text)
	{
		PromptWithOneFieldFinishedEvent(text);
	}
	
	/// <summary>
	/// Overload for two-field prompts; the single-text form raises the one-field event instead.
	/// </summary>
	public void OnPomptFinished(string text1, string text2)
	{
		PromptWithTwoFieldFinishedEvent(text1, text2);
	}
	
	public void OnPomptCancelled()
	{
		PromptCancelledEvent();
	}
	
	#endregion
	
	const string PluginClass = "com.plugins.etcetera.EtceteraPlugin";
	
	public void Initialize(Transform parent)
	{
		// Reparents this object; passing null moves it to the scene root.
		transform.parent = parent;
	}
	
	public void Initialize()
	{
	}
	
	public void ShowPopup(string title, string message, string[] buttons)
	{
		new AndroidJavaClass(PluginClass).CallStatic("showAlert", gameObject.name, title, message, buttons);
	}
	
	public void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete)
	{
		// autocomplete is not passed to the plugin.
		new AndroidJavaClass(PluginClass).CallStatic("showPrompt", gameObject.name, title, message, placeHolders);
	}
	
	public void ShowUpdatePopup(string actualVersion, string updateDescription)
	{
		new AndroidJavaClass(PluginClass).CallStatic("showUpdateAlert", gameObject.name, actualVersion, updateDescription);
	}
}
