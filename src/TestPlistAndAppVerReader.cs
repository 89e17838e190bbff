using UnityEngine;

public class TestPlistAndAppVerReader : MonoBehaviour
{

    /// <summary>
    /// Unity runs MonoBehaviour constructors itself, possibly off the main thread, so avoid Unity
    /// API calls here.
    /// </summary>
    public TestPlistAndAppVerReader()
    {

    }

    /// <summary>
    /// Shows the reader's app id and fake plist, and a button that activates the app.
    /// </summary>
    void OnGUI()
    {
        GUI.Label(new Rect(10, 10, 300, 20), "App id: " + PlistAndAppVerReader.appId);
        GUI.Label(new Rect(10, 30, 300, 20), "Fake plist: " + PlistReader.fakePlist);
        if (GUI.Button(new Rect(10, 50, 145, 20), "FB Activate App"))
        {
            Debug.Log("TestPlistAndAppVerReader: FB Activate App pressed");
            PlistAndAppVerReader.FBActivateApp();
        }
    }

    void Start()
    {

    }


    void Update()
    {

    }


}
