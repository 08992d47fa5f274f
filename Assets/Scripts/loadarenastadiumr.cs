/*
 * On a new first touch over this object's GUI texture while canload is set, hides the stadiums
 * hierarchy, plays the clip at the camera, shows the pressed texture and starts loading the
 * arenatoload scene asynchronously.
 */
using UnityEngine;

[System.Serializable]
public class loadarenastadiumr : MonoBehaviour {
	public GameObject stadiums;
	public AudioClip clip;
	private GUITexture gui;
	public Texture pressed;
	public Texture unpressed;
	public string arenatoload="arena1";
	public bool canload;
	
	
	void Start(){
		gui= GetComponent(typeof (GUITexture))as GUITexture;
		
	}
	
	
	void Update () {

		if (Input.touchCount>0) {
			// Only the first touch is checked, and only in its Began phase, so a held finger does
			// not start the load again.
			var touch=Input.touches[0];
			if (touch.phase==TouchPhase.Began && guiTexture.HitTest(touch.position) && canload) {
				stadiums.SetActiveRecursively(false);
				AudioSource.PlayClipAtPoint(clip,Camera.main.transform.position);
				gui.texture=pressed;
				Application.LoadLevelAsync(arenatoload);
			}
			if (Input.touchCount==0) {
				gui.texture=unpressed;
			}
		}
	}
}
