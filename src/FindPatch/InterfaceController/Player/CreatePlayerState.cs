/*
 * Player creation results with explicit codes: success 1, repeated name 2, fail 3.
 */
using UnityEngine;
public enum CreatePlayerState
{
	Success = 1,
	NameRepeat = 2,
	Fail = 3
}
