/*
 * Empty interface in the network namespace with no members, so implementing it adds no behavior.
 */
namespace PL.Network
{
	public interface IResponseAPI
	{
	}
}
