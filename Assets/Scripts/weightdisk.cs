/*
 * Declares an empty component; it has no fields, messages or state.
 */
using UnityEngine;

public class weightdisk : MonoBehaviour {
}
