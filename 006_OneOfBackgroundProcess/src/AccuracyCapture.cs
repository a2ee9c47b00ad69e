using NAudio.CoreAudioApi;

namespace OneOf.BackgroundProcess
{
	/// <summary>
	/// WASAPI capture of an Accuracy device's input; AccuracyDevice sets its format and exclusive
	/// share mode before starting it.
	/// </summary>
	public class AccuracyCapture : WasapiCapture
	{
		public AccuracyCapture(MMDevice captureDevice, bool useEventSync, int audioBufferMillisecondsLength)
			: base(captureDevice, useEventSync, audioBufferMillisecondsLength)
		{
		}
	}
}
