/// <summary>
/// Mail factory whose single method sends the mail request to the server.
/// </summary>
public interface IReceiveMailFactory
	{
		void ResquestServer();
	}
