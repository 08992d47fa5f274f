// Stand-in for the Unity engine's components and assets that the game's scripts use (Camera,
// AudioSource, GUITexture, GUIText, TextMesh, MeshFilter, MeshCollider, Rigidbody, Texture,
// AudioClip, Mesh, GUISkin, GUIStyle, TooltipAttribute). Nothing is drawn or played: a sound is
// written to Player.log, and the host reads the rest from the components' fields.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first camera of the active objects.</summary>
		public static Camera main => Player.scene.Find(o => o.active && o.GetComponent<Camera>() != null)?.GetComponent<Camera>();
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Player.log.Add("sound " + clip?.name + " at " + position);
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>Whether the screen point is inside the texture: the transform's position in screen
		/// fractions plus pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class MeshCollider : Component
	{
		public Mesh sharedMesh;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Mesh : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public readonly string tooltip;

		public TooltipAttribute(string tooltip) => this.tooltip = tooltip;
	}
}
