/*
 * save hides the parts and background hierarchies and deactivates both arrows, leaving their
 * children's own active states unchanged.
 */
using UnityEngine;

[System.Serializable]
public class savemarket : MonoBehaviour
{
    public GameObject bg;

    public GameObject arrow1;

    public GameObject arrow2;

    public GameObject parts;
    
    public virtual void save()
    {
        parts.SetActiveRecursively(false);
        arrow1.active = false;
        arrow2.active = false;
        bg.SetActiveRecursively(false);
    }

    public void Main()
    {
    }
}
