/*
 * Declares an empty plain class, not a MonoBehaviour, holding no state or methods.
 */
using System;
using Common.AudioController;
using Common.CrossScene;
using Common.CustomSampler;
using Common.GameContent;
using Common.Localizations;
using Common.Tutorial;
using Common.Utils;
using GDWData;
using Newtonsoft.Json.Utilities;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class AppAnalytics {

}
