/*
 * Queues audio bytes pushed in by AddSamples in an NAudio circular buffer and serves them through
 * Read as an endless WaveStream. The buffer is made on the first AddSamples call at the current
 * BufferLength, so later length changes apply only once Clean recreates it.
 */
using System;
using NAudio.Wave;
using NAudio.Utils;

namespace CallProcessor.Util
{
	public class BufferedWaveStream : WaveStream
	{
		private CircularBuffer circularBuffer;
		private readonly WaveFormat waveFormat;

		private int _BufferLength;
		private bool _DiscardOnBufferOverflow;

		public BufferedWaveStream(WaveFormat waveFormat)
		{
			this.waveFormat = waveFormat;
			// Default capacity is five seconds: at 16000 bytes per second (8 kHz, 16-bit mono)
			// that is 80000 bytes.
			BufferLength = waveFormat.AverageBytesPerSecond * 5;
		}

		/// <summary>
		/// Max length in bytes of samples held in buffer
		/// </summary>
		public int BufferLength
		{
			get { return _BufferLength; }
			set { _BufferLength = value; }
		}

		/// <summary>
		/// Number of seconds of audio the buffer can hold
		/// </summary>
		public TimeSpan BufferDuration
		{
			get
			{
				return TimeSpan.FromSeconds((double)BufferLength / WaveFormat.AverageBytesPerSecond);
			}
			set
			{
				// Truncates toward zero, so 2.5 s at 16000 bytes per second gives 40000 bytes.
				BufferLength = (int)(value.TotalSeconds * WaveFormat.AverageBytesPerSecond);
			}
		}

		public bool DiscardOnBufferOverflow
		{
			get { return _DiscardOnBufferOverflow; }
			set { _DiscardOnBufferOverflow = value; }
		}

		public int BufferedBytes
		{
			get
			{
				if (circularBuffer == null) return 0;
				return circularBuffer.Count;
			}
		}

		public TimeSpan BufferedDuration
		{
			get { return TimeSpan.FromSeconds((double)BufferedBytes / WaveFormat.AverageBytesPerSecond); }
		}

		/// <summary>
		/// Adds samples. Takes a copy of buffer, so that buffer can be reused if necessary
		/// </summary>
		public void AddSamples(byte[] buffer, int offset, int count)
		{
			if (circularBuffer == null)
			{
				circularBuffer = new CircularBuffer(BufferLength);
			}
			var written = circularBuffer.Write(buffer, offset, count);
			// On overflow the bytes that did fit stay buffered; the rest are dropped silently when
			// discarding is on, otherwise an exception is raised.
			if (written < count && !DiscardOnBufferOverflow)
				throw new InvalidOperationException("Buffer full");
		}

		public void Clean()
		{
			if (circularBuffer != null)
			{
				// Discards all buffered audio; does nothing before the first AddSamples call.
				circularBuffer = new CircularBuffer(BufferLength);
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int read = 0;
			if (circularBuffer != null)
			{
				read = circularBuffer.Read(buffer, offset, count);
			}
			if (read < count)
			{
				Array.Clear(buffer, offset + read, count - read);
			}
			// Always reports a full read so playback never ends; the zeroed tail plays as silence.
			return count;
		}

		public override WaveFormat WaveFormat
		{
			get { return waveFormat; }
		}

		public override long Length
		{
			get { return 0; }
		}

		public override long Position
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
	}
}
