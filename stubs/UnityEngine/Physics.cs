// Stand-in for the engine (UnityEngine): colliders. No physics beyond what the scripts use:
// trigger overlap (OnTriggerEnter / OnTriggerExit, see Engine.Triggers) and the 2D point test
// behind Physics2D.Raycast. Sizes follow the objects' scale; boxes are not turned.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger = true;
		public Vector3 center;

		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

		internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }

		internal bool Overlaps(Collider other)
		{
			if (this is SphereCollider a && other is SphereCollider b)
			{
				float r = a.WorldRadius + b.WorldRadius;
				return (a.WorldCenter - b.WorldCenter).sqrMagnitude < r * r;
			}
			if (this is BoxCollider && other is BoxCollider)
			{
				Vector3 d = Abs(WorldCenter - other.WorldCenter), e = ((BoxCollider)this).HalfExtents + ((BoxCollider)other).HalfExtents;
				return d.x < e.x && d.y < e.y && d.z < e.z;
			}
			var sphere = this as SphereCollider ?? (SphereCollider)other;
			var box = this as BoxCollider ?? (BoxCollider)other;
			Vector3 c = sphere.WorldCenter, bc = box.WorldCenter, h = box.HalfExtents;
			Vector3 nearest = new Vector3(Math.Clamp(c.x, bc.x - h.x, bc.x + h.x), Math.Clamp(c.y, bc.y - h.y, bc.y + h.y), Math.Clamp(c.z, bc.z - h.z, bc.z + h.z));
			return (nearest - c).sqrMagnitude < sphere.WorldRadius * sphere.WorldRadius;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal Vector3 HalfExtents { get { return Abs(Vector3.Scale(size, transform.lossyScale)) / 2f; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal float WorldRadius
		{
			get { Vector3 s = Abs(transform.lossyScale); return radius * Math.Max(s.x, Math.Max(s.y, s.z)); }
		}
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		internal bool Contains(Vector2 point)
		{
			Vector3 c = transform.position, s = Collider.Abs(transform.lossyScale);
			return Math.Abs(point.x - c.x) <= size.x * s.x / 2f && Math.Abs(point.y - c.y) <= size.y * s.y / 2f;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
		public static implicit operator int(LayerMask mask) { return mask.value; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>With a zero direction: the enabled 2D collider of an active object under the
		/// point, on a layer inside the mask (the last one made, where several are).</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var hit = new RaycastHit2D();
			foreach (var go in Engine.objects)
			{
				if (!go.inScene || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				var box = go.GetComponent<BoxCollider2D>();
				if (box != null && box.enabled && box.Contains(origin)) hit.collider = box;
			}
			return hit;
		}
	}
}
