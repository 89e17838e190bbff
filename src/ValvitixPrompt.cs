/*
 * Holds the answer buttons of a popup prompt. Initialize moves the object to the origin and finds
 * the IPopupWithIcon among its children. ClickValvitixPrompt opens the address in slot 1 for "Yes"
 * and the one in slot 2 for "No"; any other button does nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ValvitixPrompt : MonoBehaviour
{
    private string actualCarouselAppId = String.Empty;
    private bool haveChanges = false;
	private IPopupWithIcon popupWithIcon;
    private Queue<string> carousel;
    private Queue<string> carouselTitles;
    private Queue<string> carouselTexts;

    public event AdAction DisableAllTouchesEvent;
    public event AdAction EnableAllTouchesEvent;
    public event AdAction BackFromBackgroundEvent;

    /// <summary>
    /// Slot 0 is read by no button.
    /// </summary>
    private string[] ValvitixPromptButtons = new string[]{"", "", ""};

    void OnDisableAllTouches()
    {
        if(DisableAllTouchesEvent != null)
            DisableAllTouchesEvent();
    }
	
    void OnEnableAllTouches()
    {
        if(EnableAllTouchesEvent != null)
            EnableAllTouchesEvent();
    }
	
    void OnBackFromBackground()
    {
        if(BackFromBackgroundEvent != null)
            BackFromBackgroundEvent();
    }
    
	public void Initialize(Transform parent)
	{
		Initialize();
	}
    
	public void Initialize()
    {
        transform.position = Vector3.zero;
		// GetComponentInChildren also searches this object itself; popupWithIcon stays null when
		// nothing matches.
		popupWithIcon=transform.GetComponentInChildren<IPopupWithIcon>();
    }
    public void PrepareCarousel()
    {
        
    }
       
    void ClickValvitixPrompt( string button )
    {
        Action<string> action = b =>
		{
			switch(b)
			{
				case "Yes": Application.OpenURL(ValvitixPromptButtons[1]); break;
				case "No": Application.OpenURL(ValvitixPromptButtons[2]); break;
			}
		};
		action(button);
    }
}
