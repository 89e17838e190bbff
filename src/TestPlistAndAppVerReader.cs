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

    void OnGUI()
    {

    }

    void Start()
    {

    }


    void Update()
    {

    }


}
