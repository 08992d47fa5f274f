/*
 * Holds music clips; Main keeps the object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class abackmusiccache : MonoBehaviour
{
    public AudioClip[] cachedmusic;

    public void Main()
    {
        Object.DontDestroyOnLoad(gameObject);
    }
}
