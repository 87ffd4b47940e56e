/*
 * Bottle catalog asset: each BottleData pairs a bottle type with its prefab, group and flag, kept
 * in regular and premium lists.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Serialization;

[System.Serializable]
public class BottleData
{
    public EBottleType bottleType;

    public GameObject bottlePrefab;
    
    public EBottleGroupType groupType;
    
    public bool isInstagram;
}

public class BottlesSettings : ScriptableObject
{
    public List<BottleData> bottleList;
    
    public List<BottleData> premiumBottleList;
}
