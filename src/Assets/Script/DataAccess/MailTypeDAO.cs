/*
 * Loads the static_mail_type table and returns the mail type with a given typeID, or null if none
 * matches.
 */
using UnityEngine;



public class MailTypeDAO : IDAO
{
    private MailTypeList typeList;

    public MailTypeDAO()
    {
        typeList = new MailTypeList();
    }

   
    public void LoadData()
    {
        typeList = DAOStaticService.Get<MailTypeList>("static_mail_type");
    }

    public MailType FindMailType(int id)
    {
        MailType item = typeList.allData.Find(e => e.typeID == id);

        if (item == null)
        {
            return null;
        }

        return item;
    }
}
