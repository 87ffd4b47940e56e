/*
 * Declares an empty plain class; its imports are not used by any member.
 */
using UnityEngine;
using UnityEngine.Internal;
using SimpleJSON;
using System.Security.Cryptography;

public class Tenjin
{

}
