/*
 * Error message records, each with an ID, ErrorType, code, title and text, plus a list wrapper
 * that starts empty. The typeINT property exposes the enum as an int for serialization.
 */
using System.Collections.Generic;
 

//錯誤參數
public class ErrorMessage
{
    public int id;
    public ErrorType type;
    public string code;
    public string title;
    public string msg;

    //序列化用
    public int typeINT 
    { 
        get { return (int)type; }
        // The cast accepts any int, including one with no named ErrorType member, which ToString
        // then prints as its number.
        set { type = (ErrorType)value; }
    }
    
   
    public override string ToString()
    {
        string errorMessage = "ErrorMessage:" + code + "\n";
        errorMessage += "id:" + id + "\n";
        errorMessage += "type:" + type + "\n";
        errorMessage += "code:" + code + "\n";
        errorMessage += "title:" + title + "\n";
        errorMessage += "msg:" + msg + "\n";
        return errorMessage;
    }

}
//對應給model的 list
//Error data list
public class ErrorMessageList
{
    public List<ErrorMessage> allData;

    public ErrorMessageList()
    {
        allData = new List<ErrorMessage>();
    }
    public override string ToString()
    {
        string errorMessageList = "ErrorMessageList:\n";
        foreach (ErrorMessage e in allData)
        {
            errorMessageList += e.ToString(); 
        }
        return errorMessageList;
    }
   
}
