/*
 * Network retry modes: add, repeat loading, or retry the request.
 */
namespace PL.Network
{
	public enum RetryType
	{
		Add,
		RepeatLoading,
		Retry
	}
}
