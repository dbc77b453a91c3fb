// Stand-in for the Unity engine: sounds, animations, GUI elements and the camera. Nothing is
// rendered or played; each sound and animation change is printed as a line.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Texture2D : Object
	{
		public Texture2D (int width, int height) { }
	}

	public class AudioSource : Behaviour
	{
		float vol = 1;
		public AudioClip clip;
		public float pitch = 1;
		/// <summary>
		/// isPlaying is set only by Play and Stop, so it stays true however short the clip; in
		/// Unity it turns false once the clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }
		public float volume { get { return vol; } set { vol = Mathf.Lerp (0, 1, value); } }

		public void Play ()
		{
			isPlaying = true;
			Host.Print (string.Format ("sound {0}: {1} {2:0.##}", name, clip ? clip.name : "-", volume));
		}
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip oneShot, float volumeScale)
		{
			Host.Print (string.Format ("sound {0}: {1} {2:0.##}", name, oneShot ? oneShot.name : "-", volumeScale));
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Keeps which clip plays; no curves are evaluated.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string clip] {
			get {
				// An unknown clip name creates and keeps a new state here, whereas Unity gives
				// null for it.
				if (!states.ContainsKey (clip)) states[clip] = new AnimationState ();
				return states[clip];
			}
		}

		public bool IsPlaying (string clip) { return playing == clip; }
		/// <summary>
		/// Any clip name is accepted and true is always returned; Unity returns false when the clip
		/// cannot be played.
		/// </summary>
		public bool Play (string clip) { Begin ("Play", clip); return true; }
		public void CrossFade (string clip) { Begin ("CrossFade", clip); }
		public void Stop (string clip)
		{
			if (playing != clip) return;
			playing = null;
			Host.Print (string.Format ("animation {0}: Stop {1}", name, clip));
		}

		void Begin (string how, string clip)
		{
			if (playing == clip) return;
			playing = clip;
			Host.Print (string.Format ("animation {0}: {1} {2}", name, how, clip));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	/// <summary>Its screen rectangle is pixelInset moved by the transform's position in screen fractions.</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			float x = p.x * Screen.width + pixelInset.x, y = p.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x <= x + pixelInset.width
				&& screenPosition.y >= y && screenPosition.y <= y + pixelInset.height;
		}
	}

	/// <summary>A camera looking along its forward axis, orthographic unless the host says otherwise.</summary>
	public class Camera : Behaviour
	{
		const float near = 0.3f, far = 1000;
		Matrix4x4? projection;
		public float orthographicSize = 5;
		public bool orthographic = true;

		/// <summary>The first enabled camera tagged MainCamera on an active object.</summary>
		public static Camera main {
			get {
				return Host.objects.Where (o => o.activeInHierarchy && o.CompareTag ("MainCamera"))
					.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}

		float aspect { get { return (float)Screen.width / Screen.height; } }
		// A perspective camera sees 60° high.
		float tan { get { return (float)System.Math.Tan (30 * Mathf.Deg2Rad); } }

		public Matrix4x4 projectionMatrix {
			get {
				if (projection.HasValue) return projection.Value;
				var m = Matrix4x4.identity;
				if (orthographic) {
					m[0, 0] = 1 / (orthographicSize * aspect);
					m[1, 1] = 1 / orthographicSize;
					m[2, 2] = -2 / (far - near);
					m[2, 3] = -(far + near) / (far - near);
				} else {
					m[0, 0] = 1 / (tan * aspect);
					m[1, 1] = 1 / tan;
					m[2, 2] = -(far + near) / (far - near);
					m[2, 3] = -2 * far * near / (far - near);
					m[3, 2] = -1;
					m[3, 3] = 0;
				}
				return m;
			}
			set { projection = value; }
		}

		/// <summary>Camera space looks down its negative z.</summary>
		public Matrix4x4 worldToCameraMatrix {
			get {
				var flip = Matrix4x4.identity;
				flip[2, 2] = -1;
				return flip * Matrix4x4.TR (transform.position, transform.rotation).inverse;
			}
		}

		public Ray ScreenPointToRay (Vector3 p)
		{
			float x = p.x / Screen.width * 2 - 1, y = p.y / Screen.height * 2 - 1;
			Quaternion r = transform.rotation;
			// The perspective ray starts at the camera's own position here, whereas in Unity it
			// starts on the near clip plane.
			if (!orthographic)
				return new Ray (transform.position, r * new Vector3 (x * tan * aspect, y * tan, 1));
			return new Ray (transform.position + r * new Vector3 (x * orthographicSize * aspect, y * orthographicSize, near), r * Vector3.forward);
		}
	}
}
