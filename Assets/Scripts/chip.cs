/*
 * Declares an empty component; it adds nothing to MonoBehaviour.
 */
using UnityEngine;

public class chip : MonoBehaviour {
}
