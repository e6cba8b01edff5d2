/*
 * Holds the latest parsed service status snapshot: general counters, debug queue lengths, A and B
 * call statistics and 23 channel records. Read takes newline-separated text where each line is
 * ';'-separated, field 2 names the record type and values begin at field 3. B-channel lines are
 * handed whole to ChannelState.Read, which reads its own fields from field 4 on.
 */
using System;

namespace CallProcessor.Util
{
	public class ServiceState
	{
		/// <summary>
		/// Uptime
		/// </summary>
		public long Uptime { get; set; }

		/// <summary>
		/// AdapterIp
		/// </summary>
		public string AdapterIp { get; set; }

		/// <summary>
		/// PacketCount
		/// </summary>
		public long PacketCount { get; set; }

		/// <summary>
		/// MissCount
		/// </summary>
		public long MissCount { get; set; }

		/// <summary>
		/// WaitingCount
		/// </summary>
		public long WaitingCount { get; set; }

		/// <summary>
		/// DChannelIdle
		/// </summary>
		public bool DChannelIdle { get; set; }

		/// <summary>
		/// QRxLength
		/// </summary>
		public int QRxLength { get; set; }

		/// <summary>
		/// QTxLength
		/// </summary>
		public int QTxLength { get; set; }

		/// <summary>
		/// ChDRxLength
		/// </summary>
		public long ChDRxLength { get; set; }

		/// <summary>
		/// ChDTxLength
		/// </summary>
		public long ChDTxLength { get; set; }

		/// <summary>
		/// TotalCallsA
		/// </summary>
		public int TotalCallsA { get; set; }

		/// <summary>
		/// TotalCallsB
		/// </summary>
		public int TotalCallsB { get; set; }

		/// <summary>
		/// ConnCallsA
		/// </summary>
		public int ConnCallsA { get; set; }

		/// <summary>
		/// ConnCallsB
		/// </summary>
		public int ConnCallsB { get; set; }

		/// <summary>
		/// RejCallsA
		/// </summary>
		public int RejCallsA { get; set; }

		/// <summary>
		/// RejCallsB
		/// </summary>
		public int RejCallsB { get; set; }

		/// <summary>
		/// LongestCallA
		/// </summary>
		public int LongestCallA { get; set; }

		/// <summary>
		/// LongestCallB
		/// </summary>
		public int LongestCallB { get; set; }

		/// <summary>
		/// ShortestCallA
		/// </summary>
		public int ShortestCallA { get; set; }

		/// <summary>
		/// ShortestCallB
		/// </summary>
		public int ShortestCallB { get; set; }

		/// <summary>
		/// Channels
		/// </summary>
		public ChannelState[] Channels { get; private set; }

		public ServiceState()
		{
			// Every slot starts with State -1.
			Channels = new ChannelState[23];
			for (int i = 0; i < 23; i++)
			{
				Channels[i] = new ChannelState() { State = -1 };
			}
		}

		public void Read(string state)
		{
			// Resetting first means a channel left out of this snapshot shows -1 rather than its
			// previous state.
			for (int i = 0; i < 23; i++)
			{
				Channels[i].State = -1;
			}
			// An empty entry after a trailing newline has one field and is skipped by the
			// field-count check.
			string[] lines = state.Split('\n');
			foreach(string line in lines)
			{
				int i = 3;
				string[] parts = line.Split(';');
				// Lines of unknown type are ignored; a known type with too few fields throws
				// IndexOutOfRangeException and a non-numeric field throws FormatException, leaving
				// the fields parsed so far updated.
				if (parts.Length > 3)
				{
					if (parts[2].Equals(Constants.STATUS_LINE_GENERAL))
					{
						Uptime = long.Parse(parts[i++]);
						AdapterIp = parts[i++];
						PacketCount = long.Parse(parts[i++]);
						MissCount = long.Parse(parts[i++]);
						WaitingCount = long.Parse(parts[i++]);
						// Inverted flag: a 0 in field 8 sets DChannelIdle true, and any other
						// number sets it false.
						DChannelIdle = int.Parse(parts[i]) == 0;
					}
					else if (parts[2].Equals(Constants.STATUS_LINE_DEBUG))
					{
						QRxLength = int.Parse(parts[i++]);
						QTxLength = int.Parse(parts[i++]);
						ChDRxLength = long.Parse(parts[i++]);
						ChDTxLength = long.Parse(parts[i]);
					}
					else if (parts[2].Equals(Constants.STATUS_LINE_STATS))
					{
						TotalCallsA = int.Parse(parts[i++]);
						TotalCallsB = int.Parse(parts[i++]);
						ConnCallsA = int.Parse(parts[i++]);
						ConnCallsB = int.Parse(parts[i++]);
						RejCallsA = int.Parse(parts[i++]);
						RejCallsB = int.Parse(parts[i++]);
						LongestCallA = int.Parse(parts[i++]);
						LongestCallB = int.Parse(parts[i++]);
						ShortestCallA = int.Parse(parts[i++]);
						ShortestCallB = int.Parse(parts[i]);
					}
					else if (parts[2].Equals(Constants.STATUS_LINE_BCHANNEL))
					{
						// Field 3 is the channel index; indexes outside 0-22 are dropped, and
						// ChannelState.Read skips past it by starting at field 4.
						int index = int.Parse(parts[i]);
						if (index >= 0 && index < 23)
						{
							// A later line for the same index overwrites an earlier one.
							Channels[index].Read(line);
						}
					}
				}
			}
		}
	}
}
