using System;
using System.Text;

namespace CallProcessor.Util
{
	/// <summary>
	/// State of one voice channel, filled from a semicolon-separated BChannel line of the status
	/// report.
	/// </summary>
	public class ChannelState
	{
		/// <summary>
		/// CallId
		/// </summary>
		public long CallId {get;set;}

		/// <summary>
		/// CallRef
		/// </summary>
		public int CallRef {get;set;}

		/// <summary>
		/// ChRef
		/// </summary>
		public int ChRef {get;set;}

		/// <summary>
		/// Encoding
		/// </summary>
		public int Encoding {get;set;}

		/// <summary>
		/// Incoming
		/// </summary>
		public bool Incoming {get;set;}

		/// <summary>
		/// State
		/// </summary>
		public int State {get;set;}

		/// <summary>
		/// Caller
		/// </summary>
		public string Caller {get;set;}

		/// <summary>
		/// CallerName
		/// </summary>
		public string CallerName {get;set;}

		/// <summary>
		/// Called
		/// </summary>
		public string Called {get;set;}

		/// <summary>
		/// CalledName
		/// </summary>
		public string CalledName {get;set;}

		/// <summary>
		/// SetupStart
		/// </summary>
		public DateTime SetupStart {get;set;}

		/// <summary>
		/// TalkStart
		/// </summary>
		public DateTime TalkStart {get;set;}

		/// <summary>
		/// Fields start at index 4, after the line prefix and channel index; lines with six or
		/// fewer fields leave every property unchanged. A missing field throws
		/// IndexOutOfRangeException and a non-numeric one FormatException.
		/// </summary>
		public void Read(string line)
		{
			string[] parts = line.Split(';');
			int i = 4;
			if (parts.Length > 5)
			{
				CallId = long.Parse(parts[i++]);
				CallRef = int.Parse(parts[i++]);
				ChRef = int.Parse(parts[i++]);
				Encoding = int.Parse(parts[i++]);
				Incoming = int.Parse(parts[i++]) > 0;
				State = int.Parse(parts[i++]);
				Caller = parts[i++];
				CallerName = parts[i++];
				Called = parts[i++];
				CalledName = parts[i++];
				long startSetup = long.Parse(parts[i++]);
				long startTalk = long.Parse(parts[i]);
				// Times arrive as seconds since 1970-01-01; for example 3600 gives 1970-01-01
				// 01:00. The result is built with DateTimeKind.Unspecified, not UTC.
				SetupStart = (new DateTime(1970, 1, 1, 0, 0, 0)).AddSeconds(startSetup);
				TalkStart = (new DateTime(1970, 1, 1, 0, 0, 0)).AddSeconds(startTalk);
			}
		}
	}
}
