using UnityEngine;

public delegate void StopAnimMasterChangedCoroutine(int ID);
public delegate void StopAnimMasterCoroutine(int ID);
