/*
 * Loads the "Phone" table in its constructor and finds a character's caller entry. When no entry
 * matches, it returns a new empty PhoneData instead of null.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

public class PhoneDAO : IDAO
{
    private PhoneDataList PhonesList;

    /// <summary>
    /// Because LoadData runs here, the table is available right after construction without a
    /// separate call.
    /// </summary>
    public PhoneDAO()
    {
        LoadData();
    }

    public void LoadData()
    {

        PhonesList = DAOStaticService.Get<PhoneDataList>("Phone");
    }

    public PhoneData FindPhoneCaller(int characterID)
    {
        PhonesList.ToString();

        PhoneData caller = PhonesList.allData.Find(e=>e.CharacterID.Equals(characterID));

        if (caller == null)
        {
            return new PhoneData();
        }

        return caller;
    }
}
