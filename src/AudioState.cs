/// <summary>
/// Stored state of the sound effects and of the background music.
/// </summary>
public enum AudioState
{
	turnOn,
	turnOff
}
