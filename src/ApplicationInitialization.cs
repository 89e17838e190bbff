/*
 * Waits for PluginManagerIsReadyEvent, then sets up the default object store, the persistence
 * initiator and the server network manager, stores itself as the static instance and raises
 * InitializedEvent before marking itself initialized. Nothing is set up before that event fires,
 * so subscribers to InitializedEvent find these defaults in place.
 */
using P31RestKit.Cache;
using P31RestKit.Data;
using P31RestKit.Domain;
using P31RestKit.Network;
using UnityEngine;

public class ApplicationInitialization : MonoBehaviour
{
    private bool isInitialized;
    public static event System.Action InitializedEvent;

    private static ApplicationInitialization instance;

    void Awake()
    {
        EventManager.AddListener<PluginManagerIsReadyEvent>(HandlePluginManagerIsReadyEvent);
    }

    private void HandlePluginManagerIsReadyEvent()
    {
        // A second instance only logs an error; it still rebuilds the defaults and replaces
        // instance.
        if (instance != null)
        {
            Debug.LogError("Duplicate ApplicationInitialization singleton instance.");
        }
       
        ObjectStoreManager.DefaultStore = ObjectStoreManager.CreateCoreDataStore();
        ObjectPersistenceManager.DefaultPersistenceInitiator = new ObjectPersistenceInitiator(new DictionaryObjectPersistence());

        ServerNetworkManager.CreateDefaultManager();
        ServerNetworkManager.DefaultManager.Initialize();
       
        instance = this;

        if (InitializedEvent != null)
        {
            InitializedEvent();
        }

        OnInitialize();
    }

    private void OnInitialize()
    {
        isInitialized = true;
        Debug.Log("Application initialized");
    }
}
