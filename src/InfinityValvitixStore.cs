using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-house store's record of the purchases paid but not yet delivered, kept in the player
/// prefs as identifiers.
/// </summary>
public class InfinityValvitixStore
{
	static InfinityValvitixStore instance;

	public static InfinityValvitixStore Instance()
	{
		if (instance == null)
			instance = new InfinityValvitixStore();
		return instance;
	}

	public List<PendingPurchaseRecord> RetriveAllPendingPurchases()
	{
		List<PendingPurchaseRecord> records = new List<PendingPurchaseRecord>();
		foreach (string identifier in PlayerPrefs.GetString("InfinityValvitixStore.pending").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			records.Add(new PendingPurchaseRecord { identifier = identifier });
		return records;
	}
}

/// <summary>
/// One purchase the store has not delivered yet.
/// </summary>
public class PendingPurchaseRecord
{
	public string identifier;
}
