using NAudio.Codecs;
using NAudio.Wave;

namespace CallProcessor.Util
{
	/// <summary>
	/// Decodes a mu-law or A-law source to 16-bit PCM at the source's rate and channel count; each
	/// source byte becomes one little-endian sample.
	/// </summary>
	public class MuLawConversionStream : IWaveProvider
	{
		private readonly IWaveProvider source;
		private readonly WaveFormat waveFormat;
		private byte[] sourceBuffer = new byte[0];

		public MuLawConversionStream(IWaveProvider source)
		{
			this.source = source;
			waveFormat = new WaveFormat(source.WaveFormat.SampleRate, 16, source.WaveFormat.Channels);
		}

		public WaveFormat WaveFormat
		{
			get { return waveFormat; }
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			int sourceCount = count / 2;
			if (sourceBuffer.Length < sourceCount)
				sourceBuffer = new byte[sourceCount];
			int read = source.Read(sourceBuffer, 0, sourceCount);
			bool aLaw = source.WaveFormat.Encoding == WaveFormatEncoding.ALaw;
			for (int i = 0; i < read; i++)
			{
				short sample = aLaw ? ALawDecoder.ALawToLinearSample(sourceBuffer[i]) : MuLawDecoder.MuLawToLinearSample(sourceBuffer[i]);
				buffer[offset + 2 * i] = (byte)(sample & 0xFF);
				buffer[offset + 2 * i + 1] = (byte)(sample >> 8);
			}
			return read * 2;
		}
	}
}
