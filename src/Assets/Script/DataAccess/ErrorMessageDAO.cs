/*
 * Holds error message entries, loaded from the static "errormessage" source, and finds them by
 * numeric id or by error code. Entries can also be added or removed by hand.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


public class ErrorMessageDAO : IDAO
{
    

    private ErrorMessageList errorMessageList;

    public ErrorMessageDAO()
    {
        errorMessageList = new ErrorMessageList();
    }

    public void Add(ErrorMessage msgData)
    {
        // IndexOf compares entries with Equals, so an entry already in the list is not added a
        // second time.
        if (errorMessageList.allData.IndexOf(msgData) == -1)
        {
            errorMessageList.allData.Add(msgData);
        }
    }

    public void Remove(ErrorMessage msgData)
    {
        errorMessageList.allData.Remove(msgData);
    }

    public ErrorMessage FindByID(int errorID)
    {
        var source = errorMessageList.allData.Find(e => e.id == errorID);

        return source;
    }

    public ErrorMessage FindByErrorCode(string errorCode)
    {
        var source = errorMessageList.allData.Find(e => e.code.Equals(errorCode));

        return source;
    }

  
    public void LoadData()
    {
        try
        {
            errorMessageList = DAOStaticService.Get<ErrorMessageList>("errormessage");
        }
        catch (JsonSerializationException)
        {
            errorMessageList = new ErrorMessageList();
        }
    }
}
