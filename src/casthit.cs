/*
 * Value record that pairs an int index and a float distance with a name.
 */
using UnityEngine;

struct casthit
{
	public int index;
	public float distance;
	public string name;
}
