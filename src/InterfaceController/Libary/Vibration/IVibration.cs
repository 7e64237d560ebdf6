/// <summary>
/// Vibration device: vibrate, with a pattern whose repeat defaults to -1, check, cancel.
/// </summary>
public interface IViration
	{
		void Vibrate();
		void Vibrate(long milliseconds);
		void Vibrate(long[] pattern, int repeat = -1);
		bool HasVibrator();
		void Cancel();

	}
