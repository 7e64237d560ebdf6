/// <summary>
/// Observer callback; VogueUI and VogueRedressingUI implement it by refreshing their controllers.
/// </summary>
public interface IObservVisual
{
	void UpdataVisual();
}
