/// <summary>
/// Message categories: error, plain message, warning, or network problem, numbered from zero.
/// </summary>
public enum ErrorType
{
	Error,
	Msg,
	Warning,
	Network
}
