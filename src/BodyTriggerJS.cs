using System;
using UnityEngine;

[System.Serializable]
public class BodyTriggerJS : MonoBehaviour
{
	// The number of levels finished; Play colours the path and picks the next level from it.
	public static int level;
}
