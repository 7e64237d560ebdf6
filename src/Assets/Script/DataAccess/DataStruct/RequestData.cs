/*
 * Declares RequestData, an internal class with no fields and only an empty constructor.
 */
namespace Assets.Script.DataAccess.DataStruct
{
    class RequestData
    {
        public RequestData()
        {

        }
    }
}
