/*
 * Declares an empty component; the @ lets the keyword base be the class name.
 */
using UnityEngine;

public class @base : MonoBehaviour {
}
