/*
 * API call contract: name, server path, arguments, and handling of JSON response text.
 */
namespace PL.Network
{
	public interface IBaseAPI
	{
		string APIName { get; set; }
		string serverPath { get; set; }
		string sendArgs { get; set; }
		void ApplyResponseData(string jsonText);
	}
}
