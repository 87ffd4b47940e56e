/*
 * Six integer constants, valued 1 through 6, one per named game index.
 */
using UnityEngine;

public class SDKIndex {
	public const int MisterGunIndex = 1;
	public const int SplashyBouncingIndex = 2;
	public const int SnakeIndex = 3;
	public const int BlockPuzzleIndex = 4;
	public const int KnifeHitIndex = 5;
	public const int NumberIndex = 6;
}
