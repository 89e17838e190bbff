using UnityEngine;

/// <summary>
/// Both delegates share the int signature yet are distinct types, so one cannot be assigned to the
/// other.
/// </summary>
public delegate void StopAnimMasterChangedCoroutine(int ID);
public delegate void StopAnimMasterCoroutine(int ID);
