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
	/// Must be assigned before Start when the screen width matches a case, since every case reads
	/// and writes its pixelInset.
	/// </summary>
	public GUITexture gui;
	/// <summary>
	/// Runs once at start; widths are matched exactly, so any other screen width keeps the inset
	/// set in the editor. The widths tested differ, so at most one block applies.
	/// </summary>
	public virtual void Start() {
		if (UnityEngine.Screen.width == 480) {
			var _width480 = width320;
			// pixelInset returns a Rect struct copy, so each edit is made on a local and assigned
			// back; changing the copy alone would leave the GUITexture unchanged.
			var _width480_ = this.gui.pixelInset;
			_width480_.width = (float)_width480;
			this.gui.pixelInset = _width480_;
			var _height480 = height320;
			var _height480_ = this.gui.pixelInset;
			_height480_.height = (float)_height480;
			this.gui.pixelInset = _height480_;
			var _x480 = x320;
			var _x480_ = this.gui.pixelInset;
			_x480_.x = (float)_x480;
			this.gui.pixelInset = _x480_;
			var _y480 = y320;
			var _y480_ = this.gui.pixelInset;
			_y480_.y = (float)_y480;
			this.gui.pixelInset = _y480_;
		}
		if (UnityEngine.Screen.width == 320) {
			var _width240 = width240;
			var _width240_ = this.gui.pixelInset;
			_width240_.width = (float)_width240;
			this.gui.pixelInset = _width240_;
			var _height240 = height240;
			var _height240_ = this.gui.pixelInset;
			_height240_.height = (float)_height240;
			this.gui.pixelInset = _height240_;
			var _x240 = x240;
			var _x240_ = this.gui.pixelInset;
			_x240_.x = (float)_x240;
			this.gui.pixelInset = _x240_;
			var _y240 = y240;
			var _y240_ = this.gui.pixelInset;
			_y240_.y = (float)_y240;
			this.gui.pixelInset = _y240_;
		}
		if (UnityEngine.Screen.width == 400) {
			var _width480 = width240;
			var _width480_ = this.gui.pixelInset;
			_width480_.width = (float)_width480;
			this.gui.pixelInset = _width480_;
			var _height480 = height240;
			var _height480_ = this.gui.pixelInset;
			_height480_.height = (float)_height480;
			this.gui.pixelInset = _height480_;
			var _x480 = x240;
			var _x480_ = this.gui.pixelInset;
			_x480_.x = (float)_x480;
			this.gui.pixelInset = _x480_;
			var _y480 = y240;
			var _y480_ = this.gui.pixelInset;
			_y480_.y = (float)_y480;
			this.gui.pixelInset = _y480_;
		}
	}
	public virtual void Main() {
	}
}
