// Stand-in for the engine (UnityEngine): renderers, text, sound, particles and the camera.
// Nothing is drawn or heard: each keeps its state for the example's `show`, and each sound
// played is printed.
using System;
using System.Globalization;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material sharedMaterial;
		bool ownMaterial;

		/// <summary>Reading it gives this renderer its own copy of the material.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial)
				{
					sharedMaterial = new Material { name = (sharedMaterial == null ? "Default" : sharedMaterial.name) + " (Instance)", color = sharedMaterial == null ? Color.white : sharedMaterial.color };
					ownMaterial = true;
				}
				return sharedMaterial;
			}
			set
			{
				sharedMaterial = value;
				ownMaterial = false;
			}
		}

		internal override Component Clone()
		{
			var r = (Renderer)base.Clone();
			if (ownMaterial) r.sharedMaterial = new Material { name = sharedMaterial.name, color = sharedMaterial.color };
			return r;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class TrailRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public float volume = 1f;
		public bool playOnAwake;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound {0}: {1} pitch {2:0.00} volume {3:0.00}",
				name, clip == null ? "(no clip)" : clip.name, pitch, volume));
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public float time { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Clear() { time = 0f; }

		public void Simulate(float t, bool withChildren, bool restart)
		{
			time = restart ? t : time + t;
		}
	}

	/// <summary>Orthographic: viewport (0,0) to (1,1) spans the camera's view; z is the
	/// distance in front of the camera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				var go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (v.x * 2f - 1f) * orthographicSize * aspect, p.y + (v.y * 2f - 1f) * orthographicSize, p.z + v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 v)
		{
			return ViewportToWorldPoint(new Vector3(v.x / Screen.width, v.y / Screen.height, v.z));
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3(((w.x - p.x) / (orthographicSize * aspect) + 1f) / 2f * Screen.width, ((w.y - p.y) / orthographicSize + 1f) / 2f * Screen.height, w.z - p.z);
		}
	}
}
