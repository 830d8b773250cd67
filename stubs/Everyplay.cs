/*
 * Stand-in for the Everyplay screen recorder; the recorder is not rebuilt. Whether recording is
 * supported and running is state that the host sets.
 */
public static class Everyplay
{
	public static bool recordingSupported = true;
	public static bool recording;

	public static bool IsRecordingSupported()
	{
		return recordingSupported;
	}

	public static bool IsRecording()
	{
		return recording;
	}
}
