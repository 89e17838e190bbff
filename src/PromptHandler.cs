using UnityEngine;

public class PromptHandler : MonoBehaviour
{

	void Start()
	{
	
	}

	void OnDestroy()
	{
	
	}

    void Init(){
	
	}

	/// <summary>
	/// Returning from background only calls TryShowPrompt, which has no body.
	/// </summary>
	void HandleBackFromBackground()
	{
        TryShowPrompt();
	}

    void TryShowPrompt()
    {
    }
}
