using System;
using System.Collections.Generic;
using UnityEngine;

public enum SpawnType
{
    Fish
}

/// <summary>
/// Pools spawned objects by type and id, making new ones from the prefabs set on it.
/// </summary>
public class SpawnManager : MonoBehaviour
{
    [Serializable]
    public class SpawnPrefab
    {
        public SpawnType type;
        public int id;
        public GameObject prefab;
    }

    public static SpawnManager Instance;

    public List<SpawnPrefab> prefabs = new List<SpawnPrefab>();

    private Dictionary<string, List<GameObject>> pool = new Dictionary<string, List<GameObject>>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// An inactive pooled object of that type and id, else a new, inactive one from its prefab.
    /// </summary>
    public GameObject GetSpawnObject(SpawnType type, int id)
    {
        string key = type + "_" + id;
        List<GameObject> objects;
        if (!pool.TryGetValue(key, out objects))
        {
            objects = new List<GameObject>();
            pool.Add(key, objects);
        }
        GameObject spawn = objects.Find(o => !o.activeSelf);
        if (spawn == null)
        {
            spawn = Instantiate(prefabs.Find(p => p.type == type && p.id == id).prefab);
            spawn.SetActive(false);
            objects.Add(spawn);
        }
        return spawn;
    }
}
