using UnityEngine;

public class PromptHandler : MonoBehaviour
{

	void Start()
	{
		Init();
	}

	void OnDestroy()
	{
		PluginManager.BackFromBackgroundEvent -= HandleBackFromBackground;
	}

    void Init(){
		PluginManager.BackFromBackgroundEvent += HandleBackFromBackground;
	}

	/// <summary>
	/// Returning from background tries to show the house prompt.
	/// </summary>
	void HandleBackFromBackground()
	{
        TryShowPrompt();
	}

    /// <summary>
    /// The platform shows the prompt now where the config's prompts allow one.
    /// </summary>
    void TryShowPrompt()
    {
        Debug.Log("PromptHandler: trying the prompt");
        PluginManager.Instance().ShowForcedPrompt();
    }
}
