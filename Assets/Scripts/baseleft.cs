/*
 * Declares an empty component with no fields, messages or behaviour.
 */
using UnityEngine;

public class baseleft : MonoBehaviour {
}
