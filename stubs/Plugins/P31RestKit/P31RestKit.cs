// Stand-in for the P31RestKit library (outside code that can't be had): the object store, the
// object persistence and the network manager that ApplicationInitialization sets up. Plain
// in-memory state, only the members the scripts call.
using System.Collections.Generic;

namespace P31RestKit.Cache
{
	/// <summary>An in-memory object store.</summary>
	public class ObjectStore
	{
		public readonly Dictionary<string, object> Objects = new Dictionary<string, object>();
	}
}

namespace P31RestKit.Data
{
	using P31RestKit.Cache;

	public static class ObjectStoreManager
	{
		public static ObjectStore DefaultStore { get; set; }
		public static ObjectStore CreateCoreDataStore() { return new ObjectStore(); }
	}
}

namespace P31RestKit.Domain
{
	/// <summary>Keeps persisted objects in a dictionary.</summary>
	public class DictionaryObjectPersistence
	{
		public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
	}

	public class ObjectPersistenceInitiator
	{
		public DictionaryObjectPersistence Persistence { get; private set; }
		public ObjectPersistenceInitiator(DictionaryObjectPersistence persistence) { Persistence = persistence; }
	}

	public static class ObjectPersistenceManager
	{
		public static ObjectPersistenceInitiator DefaultPersistenceInitiator { get; set; }
	}
}

namespace P31RestKit.Network
{
	public class ServerNetworkManager
	{
		public static ServerNetworkManager DefaultManager { get; private set; }
		public bool IsInitialized { get; private set; }
		public static void CreateDefaultManager() { DefaultManager = new ServerNetworkManager(); }
		public void Initialize() { IsInitialized = true; }
	}
}
