namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Who asks to speak; SpeakerCollection.GetSpeakerBySource picks the speaker by it.
	/// </summary>
	public enum SpeakerSource
	{
		UIA,
		Device,
		ZALBEVIO,
		Config
	}
}
