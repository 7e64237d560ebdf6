/*
 * Plain data records for a diary avatar: one record holds three integer IDs for avatar, dress and
 * facial, while the dress and facial records each pair an ID with a texture path string. Every
 * list wrapper builds an empty list in its constructor, so a new wrapper can be added to or
 * iterated at once.
 */
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DataStruct
{ 
    public class DiaryAvatar
    {
        public int avatarID;
        public int dressID;
        public int facialID;
    }

    public class DiaryAvatarList
    {
        public List<DiaryAvatar> allData;
        public DiaryAvatarList()
        {
            allData = new List<DiaryAvatar>();
        }
    }

    public class AvatarDress
    {
        public int dressID;
        public string texturePath;
    }

    public class AvatarDressList
    {
        public List<AvatarDress> allData;
        public AvatarDressList()
        {
            allData = new List<AvatarDress>();
        }
    }

    public class AvatarFacial
    {
        public int facialID;
        public string texturePath;
    }

    public class AvatarFacialList
    {
        public List<AvatarFacial> allData;
        public AvatarFacialList()
        {
            allData = new List<AvatarFacial>();
        }
    }
}
