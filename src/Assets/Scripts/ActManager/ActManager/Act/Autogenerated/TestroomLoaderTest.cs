/*
 * One second after Start, sets LoadWardrobeStyle when the wardrobe type is Testroom and any
 * TestroomLoader exists in the scene; at two seconds it destroys TestroomRoot.
 */
namespace IntegrationTest
{
	using UnityEngine;

	public class TestrommLoaderTest : MonoBehaviour
	{
		public GameObject TestroomRoot;
		public WardrobeStyleController WardrobeStyleController;
		public bool LoadWardrobeStyle;

		private void Start ()
		{	
			Invoke("TestLoadTestroom", 1);
			Invoke("DestroyTestroom", 2);
		}

		private void TestLoadTestroom ()
		{
			// Other wardrobe types leave LoadWardrobeStyle unchanged.
			if (WardrobeStyleController.wardrobeType != WardrobeStyleType.Testroom)
				return;
			
			TestroomLoader target = GameObject.FindObjectOfType<TestroomLoader>();
			
			if (target != null) {
				LoadWardrobeStyle = true;
			}
		}

		private void DestroyTestroom ()
		{
			Destroy(TestroomRoot.gameObject);
		}

	}
}
