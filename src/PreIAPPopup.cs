/*
 * Shows a confirmation popup before an in-app purchase and turns the player's answer into a buy or
 * cancel event that carries the purchase key. ShowPopup stores the key and builds the title and
 * text, and OnButtonPressed hides the popup and then raises the matching event.
 */
using UnityEngine;

public class PreIAPPopup : PMPopup
{
	public PreIAPPopup()
	{
	}

	public override void Initialize(Transform parent)
	{
		base.Initialize(parent);
		
		AddButton(RespawnLabel.main.buyButton, "buyButton");
		AddButton(RespawnLabel.main.cancelButton, "cancelButton");
	}

	public void ShowPopup(string inapp, string iapName, string iapDescription, string iapPrice)
	{
		this.inapp = inapp;
		shouldBeUsed = true;
		
		if (RespawnLabel.main != null)
		{
			title = RespawnLabel.main.iapTitle;
			float prise = iapPrice.ConvertToFloat();
			// A price that parses to 0 is shown as 1.0.
			if (prise == 0)
			{
				prise = 1.0f;
			}
			// A moneyRub of -1 selects the price text; any other value is shown in place of the
			// price.
			if (GlobalGameController.PLSendData.moneyRub == -1)
			{
				text = string.Format(RespawnLabel.main.iapDesc1, PMTools.FloatToIOSPrice(prise));
			}
			else
			{
				text = string.Format(RespawnLabel.main.iapDesc3, GlobalGameController.PLSendData.moneyRub);
			}
		}
		else
		{
			title = "Warning";
			// Without labels the parsed price is multiplied by 1000, so 0.99 is shown as 990.
			text = "!!!Attention!!! You are about to make a purchase of " + PMTools.FloatToIOSPrice(iapPrice.ConvertToFloat() * 1000) + " RUB. This will also make you feel better. Do you wish to proceed now?";
		}
		
		ExecuteAction(Show, title, text);
	}

	private void OnButtonPressed(string button)
	{
		Hide();
		// Any button other than buyButton counts as a cancel.
		if (button == "buyButton")
		{
			if (BuyInappEvent != null)
			{
				BuyInappEvent(inapp);
			}
		}
		else
		{
			if (CancelBuyInappEvent != null)
			{
				CancelBuyInappEvent(inapp);
			}
		}
	}

	public AdActionString BuyInappEvent;
	public AdActionString CancelBuyInappEvent;
	
	private bool shouldBeUsed;
	private string inapp;
	private string title;
	private string text;
}
