using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Reads the random levels from the RandomLevelsData text asset, one entry for each level number.
/// </summary>
public static class RandomLevelsData
{
    public static List<RandomLevel> Load()
    {
        var asset = Resources.Load<TextAsset>("RandomLevelsData");
        return JsonConvert.DeserializeObject<List<RandomLevel>>(asset.text);
    }
}
