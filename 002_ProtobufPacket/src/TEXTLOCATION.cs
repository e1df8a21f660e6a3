/*
 * Four placement sides, numbered implicitly 0 to 3 in declaration order.
 */
using UnityEngine;


public enum TEXTLOCATION{
	LEFT,
	RIGHT,
	TOP,
	BOTTOM,
}
