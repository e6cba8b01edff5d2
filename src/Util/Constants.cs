/*
 * Fixed strings: the Windows Global\ prefix and an event-name prefix, a local named-pipe path,
 * three resource names, and the four record-type tags that ServiceState.Read matches against field
 * 2 of each status line.
 */
namespace CallProcessor.Util
{
	public class Constants
	{
		/// <summary>
		/// Global
		/// </summary>
		public const string GLOBAL = @"Global\";
		public const string GLOBAL_EVENT = @"Global\signal_";
		public const string CONTROL_PIPE = @"\\.\pipe\CallProcessorService.1.0.Control";

		public const string Q931_FILE = "CallProcessorService.1.0.Q931.Live";
		public const string LIVEAUDIO_FILE = "CallProcessorService.1.0.LiveAudio";
		public const string STATUS_FILE = "CallProcessorService.1.0.Status";
		public const string STATUS_LINE_GENERAL = "Status";
		public const string STATUS_LINE_DEBUG = "Debug";
		public const string STATUS_LINE_STATS = "Statistics";
		public const string STATUS_LINE_BCHANNEL = "BChannel";
	}
}
