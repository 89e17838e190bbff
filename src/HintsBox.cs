/*
 * Keeps a hint on screen. Each time a level-loading menu opens, it draws a random hint number into
 * GameSettings. Once the vehicle loads, it shows that hint, upper- or lower-cased if displayMode
 * asks for it. GameManager and MenuManager must exist at Awake, and OnDestroy unsubscribes from
 * both.
 */
using UnityEngine;
using Settings;

[RequireComponent(typeof(exSpriteBorder))]
public class HintsBox : MonoBehaviour
{
	public enum TextDisplayMode
	{
		Default,
		Uppercase,
		Lowercase
	}
	
	public TextDisplayMode displayMode;
	public exSpriteBorder border;
	public exSpriteFont hintFont;
	
	int loadingScreenCounter = 0;
	
	CorneredElement corneredElement;
	
	void Awake()
	{
		corneredElement = (gameObject.AddComponent("CorneredElement") as CorneredElement);
		GameManager.Instance.VehicleLoaded += UpdateVisuals;
		MenuManager.Instance.MenuOpen += HandleMenuManagerInstanceMenuOpen;
	}
	
	void OnDestroy ()
	{
		GameManager.Instance.VehicleLoaded -= UpdateVisuals;
		MenuManager.Instance.MenuOpen -= HandleMenuManagerInstanceMenuOpen;
	}
	
	void HandleMenuManagerInstanceMenuOpen (Menu menu)
	{
		if(menu.type == MenuType.LevelLoading)
		{
			ChangeHintToRandom();
		}
	}
	
	void ChangeHintToRandom()
	{
		int randomIndex = exUtility.iRandomRange(0, HintsDataManager.Instance.HintsCount);
		
		do
		{
			GameSettings.Instance.CurrentHint =
				randomIndex = exUtility.iRandomRange(0, HintsDataManager.Instance.HintsCount);
		}
		// The counter starts at 0, and only this condition adds to it, after the check for more
		// than 1. So the body runs once, and CurrentHint gets a single random number.
		while (loadingScreenCounter > 1 && randomIndex == 
		(loadingScreenCounter += GameSettings.Instance.CurrentHint));
	}

	void UpdateVisuals()
	{
		hintFont.Text = HintsDataManager.Instance.GetHint().text;

		// The case change applies to the hint text already set above.
		switch (displayMode)
		{
		case TextDisplayMode.Uppercase:
			hintFont.Text = hintFont.Text.ToUpper();
			break;

		case TextDisplayMode.Lowercase:
			hintFont.Text = hintFont.Text.ToLower();
			break;

		default:
			break;
		}
	}
}
