/*
 * Shows an avatar's dress and facial textures. Each is loaded from Resources by appending the
 * given path to the body or facial folder prefix. A path that does not load as a Texture2D gives
 * null, which is assigned as it is.
 */
using UnityEngine;

namespace Assets.Script.UI
{
    public class CharacterSlotUI : MonoBehaviour
    {
        public UITexture dressTexture;
        public UITexture facialTexture;

        public void SetDress(string texturePath)
        {
            Texture2D texture = Resources.Load(GlobalResourcesPath.Avatar_Body + texturePath, typeof(Texture2D)) as Texture2D;

            dressTexture.mainTexture = texture;
        }

        public void SetFacial(string texturePath)
        {
            Texture2D texture = Resources.Load(GlobalResourcesPath.Avatar_Facial  + texturePath, typeof(Texture2D)) as Texture2D;

            facialTexture.mainTexture = texture;
        }
    }
}
