/*
 * Each Show method passes gameObject.name to EtceteraPlugin along with the content. The public On*
 * methods and MailComposerFinnished are the entry points that pass results on, and each raises its
 * event only when it has subscribers.
 */
using UnityEngine;

/// <summary>
/// Shows native popups, prompts and the update notice, and relays their and the mail composer's
/// results to game listeners through events.
/// </summary>
public class IOSEtceteraProvider : MonoBehaviour
{
	#region events

	AdAction falseBackFromBackgroundEvent;

	/// <summary>
	/// The string is the clicked button's text as received.
	/// </summary>
	AdActionString popupButtonClickEvent;
	AdAction popupCancelledEvent;
	AdActionString promptWithOneFieldFinishedEvent;
	/// <summary>
	/// This two-string event is raised for a prompt with two fields; the one-string event above it
	/// covers a single field.
	/// </summary>
	AdActionDoubleString promptWithTwoFieldFinishedEvent;
	AdAction promptCancelledEvent;
	AdAction updatePopupFinnishedEvent;

	public event AdAction FalseBackFromBackgroundEvent
	{
		add
		{
			falseBackFromBackgroundEvent = (AdAction)System.Delegate.Combine(falseBackFromBackgroundEvent, value);
		}
		remove
		{
			falseBackFromBackgroundEvent = (AdAction)System.Delegate.Remove(falseBackFromBackgroundEvent, value);
		}
	}

	public event AdActionString PopupButtonClickEvent
	{
		add
		{
			popupButtonClickEvent = (AdActionString)System.Delegate.Combine(popupButtonClickEvent, value);
		}
		remove
		{
			popupButtonClickEvent = (AdActionString)System.Delegate.Remove(popupButtonClickEvent, value);
		}
	}

	public event AdAction PopupCancelledEvent
	{
		add
		{
			popupCancelledEvent = (AdAction)System.Delegate.Combine(popupCancelledEvent, value);
		}
		remove
		{
			popupCancelledEvent = (AdAction)System.Delegate.Remove(popupCancelledEvent, value);
		}
	}

	public event AdActionString PromptWithOneFieldFinishedEvent
	{
		add
		{
			promptWithOneFieldFinishedEvent = (AdActionString)System.Delegate.Combine(promptWithOneFieldFinishedEvent, value);
		}
		remove
		{
			promptWithOneFieldFinishedEvent = (AdActionString)System.Delegate.Remove(promptWithOneFieldFinishedEvent, value);
		}
	}

	public event AdActionDoubleString PromptWithTwoFieldFinishedEvent
	{
		add
		{
			promptWithTwoFieldFinishedEvent = (AdActionDoubleString)System.Delegate.Combine(promptWithTwoFieldFinishedEvent, value);
		}
		remove
		{
			promptWithTwoFieldFinishedEvent = (AdActionDoubleString)System.Delegate.Remove(promptWithTwoFieldFinishedEvent, value);
		}
	}


	public event AdAction PromptCancelledEvent
	{
		add
		{
			promptCancelledEvent = (AdAction)System.Delegate.Combine(promptCancelledEvent, value);
		}
		remove
		{
			promptCancelledEvent = (AdAction)System.Delegate.Remove(promptCancelledEvent, value);
		}
	}
	
	public event AdAction UpdatePopupFinnishedEvent
	{
		add
		{
			updatePopupFinnishedEvent = (AdAction)System.Delegate.Combine(updatePopupFinnishedEvent, value);
		}
		remove
		{
			updatePopupFinnishedEvent = (AdAction)System.Delegate.Remove(updatePopupFinnishedEvent, value);
		}
	}

	#endregion

	#region event handlers

	void OnFalseBackFromBackground()
	{
		if (falseBackFromBackgroundEvent != null)
			falseBackFromBackgroundEvent();
	}

	/// <summary>
	/// This is raised when the update alert finishes, with no argument about the choice made.
	/// </summary>
	public void OnUpdatePopupFinnished()
	{
		if (updatePopupFinnishedEvent != null)
			updatePopupFinnishedEvent();
	}

	public void OnPopupClick(string button)
	{
		if (popupButtonClickEvent != null)
			popupButtonClickEvent(button);
	}

	/// <summary>
	/// The overload is chosen by field count: one text raises PromptWithOneFieldFinishedEvent, and
	/// two raise PromptWithTwoFieldFinishedEvent.
	/// </summary>
	public void OnPomptFinished(string text)
	{
		if (promptWithOneFieldFinishedEvent != null)
			promptWithOneFieldFinishedEvent(text);
	}

	public void OnPomptFinished(string text1, string text2)
	{
		if (promptWithTwoFieldFinishedEvent != null)
			promptWithTwoFieldFinishedEvent(text1, text2);
	}
	
	public void OnPomptCancelled()
	{
		if (promptCancelledEvent != null)
			promptCancelledEvent();
	}

	/// <summary>
	/// The text is ignored. Closing the mail composer is reported only as
	/// FalseBackFromBackgroundEvent.
	/// </summary>
	public void MailComposerFinnished(string text)
	{
		OnFalseBackFromBackground();
	}
	
	#endregion

	public void Initialize(Transform parent)
	{
		// Setting transform.parent keeps the object's world position. A null parent moves it back
		// to the scene root.
		transform.parent = parent;
	}

	public void Initialize()
	{
	}

	public void ShowPopup(string title, string message, string[] buttons)
	{
		// Buttons are passed in array order, and OnPopupClick later receives the clicked button's
		// text.
		EtceteraPlugin.showAlert(gameObject.name, title, message, buttons);
	}

	public void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete)
	{
		EtceteraPlugin.showPrompt(gameObject.name, title, message, placeHolders);
	}

	public void ShowUpdatePopup(string actualVersion, string updateDescription)
	{
		// actualVersion and updateDescription go to the alert as given. The answer returns through
		// OnUpdatePopupFinnished.
		EtceteraPlugin.showUpdateAlert(gameObject.name, actualVersion, updateDescription);
	}
}
