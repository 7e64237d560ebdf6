// Stand-in of Unity's Quaternion (UnityEngine): a rotation value; the game only ever uses the identity.
namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}
}
