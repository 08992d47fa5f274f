/*
 * Sets a GUITexture's pixel inset once at start, choosing a preset rectangle by the current screen
 * width. Widths 320 and 400 share one preset and 480 takes another. Any other width leaves the
 * inset as configured.
 */
using System;
using UnityEngine;

[Serializable]
public class resize : MonoBehaviour {
	public int width480;
	public int height480;
	public int x480;
	public int y480;
	public int width240;
	public int height240;
	public int x240;
	public int y240;
	public int width320;
	public int height320;
	public int x320;
	public int y320;
	/// <summary>
	/// Must be assigned before Start runs, because it is dereferenced whenever the screen width
	/// matches a case.
	/// </summary>
	public GUITexture gui;
	public virtual void Start() {
		if (UnityEngine.Screen.width == 480) {
			// pixelInset returns a Rect struct copy, so each field is changed on a local and then
			// assigned back.
			var pixelInset = this.gui.pixelInset;
			pixelInset.width = width320;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.height = height320;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.x = x320;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.y = y320;
			this.gui.pixelInset = pixelInset;
		}
		// Example: on a screen 400 pixels wide this case is skipped, and the next one applies the
		// same 240 values.
		if (UnityEngine.Screen.width == 320) {
			var pixelInset = this.gui.pixelInset;
			pixelInset.width = width240;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.height = height240;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.x = x240;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.y = y240;
			this.gui.pixelInset = pixelInset;
		}
		if (UnityEngine.Screen.width == 400) {
			var pixelInset = this.gui.pixelInset;
			pixelInset.width = width240;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.height = height240;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.x = x240;
			this.gui.pixelInset = pixelInset;
			pixelInset = this.gui.pixelInset;
			pixelInset.y = y240;
			this.gui.pixelInset = pixelInset;
		}
	}
	public virtual void Main() {
	}
}
