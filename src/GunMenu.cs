/*
 * Keeps one static CharSelect int that any script can read or set.
 */
using UnityEngine;

public class GunMenu : MonoBehaviour
{
	public static int CharSelect;
}
