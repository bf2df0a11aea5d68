/*
 * Pools copies of one prefab: Start makes pooledAmount inactive copies, and GetPooledObject
 * returns the first inactive one, growing the list when all are active and willGrow is set, else
 * null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPoolScript : MonoBehaviour {
	public GameObject pooledObject;
	public List<GameObject> pooledObjects;
	public int pooledAmount = 20;
	public bool willGrow = true;

	
	void Start ()
	{
		pooledObjects = new List<GameObject>();
		for (int i = 0; i < pooledAmount; i++)
		{
			GameObject obj = Instantiate(pooledObject);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
	}
	
	public GameObject GetPooledObject()
	{
		for (int i = 0; i < pooledObjects.Count; i++)
		{
			if (pooledObjects[i] == null)
			{
				GameObject obj = Instantiate(pooledObject);
				obj.SetActive(false);
				pooledObjects[i] = obj;
				return pooledObjects[i];
			}
			// The pool does not activate what it returns, so the caller must, or the same object
			// comes back next call.
			if (!pooledObjects[i].activeInHierarchy)
			{
				return pooledObjects[i];
			}
		}
		
		if(willGrow)
		{
			GameObject obj = Instantiate(pooledObject);
			pooledObjects.Add(obj);
			return obj;
		}
		
		return null;
	}
}
