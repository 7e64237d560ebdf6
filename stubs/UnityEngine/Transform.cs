// Stand-in of Unity's Transform (UnityEngine): parent and children, Find by path, local and world position and
// scale; a rotation is kept but not applied (the game only sets the identity).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		/// <summary>
		/// The rotation is stored as given and never combined with the parent's, unlike Unity,
		/// where rotation is the world rotation derived from the parent.
		/// </summary>
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return parentValue; } set { SetParent(value, true); } }
		public Transform root { get { Transform t = this; while (t.parentValue != null) t = t.parentValue; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { for (int i = 0; i < children.Count; i++) yield return children[i]; }

		public void SetParent(Transform p) { SetParent(p, true); }
		// Keeps the world position and scale unless worldPositionStays is false; activity may change.
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			bool before = gameObject.live;
			SetParentRaw(p);
			if (worldPositionStays)
			{
				position = pos;
				Vector3 ps = p != null ? p.lossyScale : Vector3.one;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			if (before != gameObject.live) Lifecycle.ActivationChanged(gameObject, gameObject.live);
		}
		static float Div(float a, float b) { return b == 0f ? a : a / b; }
		internal void SetParentRaw(Transform p)
		{
			if (parentValue != null) parentValue.children.Remove(this);
			parentValue = p;
			if (p != null) p.children.Add(this);
		}
		public void DetachChildren() { foreach (Transform c in children.ToArray()) c.parent = null; }

		// A child name or a path of names separated by '/'; inactive children are found too.
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				if (part == "") continue;
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }

		public Vector3 position
		{
			get { return parentValue != null ? parentValue.TransformPoint(localPosition) : localPosition; }
			set { localPosition = parentValue != null ? parentValue.InverseTransformPoint(value) : value; }
		}
		public Vector3 lossyScale { get { return parentValue != null ? Vector3.Scale(parentValue.lossyScale, localScale) : localScale; } }

		/// <summary>
		/// This stub and InverseTransformPoint use only scale and position, while Unity's also
		/// apply rotation.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 inParent = Vector3.Scale(localScale, p) + localPosition;
			return parentValue != null ? parentValue.TransformPoint(inParent) : inParent;
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 inParent = parentValue != null ? parentValue.InverseTransformPoint(p) : p;
			Vector3 v = inParent - localPosition;
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
	}
}
