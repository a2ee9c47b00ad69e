/*
 * Buffers captured audio so a playback output can pull it. Start and Stop attach and detach the
 * capture handler, and Stop also empties the buffer. Stereo data is made dual-mono before
 * buffering.
 */
using NAudio.Wave;

namespace OneOf.BackgroundProcess
{
	public class WaveInBuffer : IWaveProvider
	{
		private readonly IWaveIn _waveIn;
		private readonly BufferedWaveProvider _bufferedWaveProvider;

		public WaveFormat WaveFormat => _waveIn.WaveFormat;

		public WaveInBuffer(IWaveIn waveIn)
		{
			_waveIn = waveIn;
			_bufferedWaveProvider = new BufferedWaveProvider(_waveIn.WaveFormat)
			{
				DiscardOnBufferOverflow = true
			};
		}

		public void Start()
		{
			_waveIn.DataAvailable += WaveIn_DataAvailable;
		}

		public void Stop()
		{
			_waveIn.DataAvailable -= WaveIn_DataAvailable;
			_bufferedWaveProvider.ClearBuffer();
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			return _bufferedWaveProvider.Read(buffer, offset, count);
		}

		private void WaveIn_DataAvailable(object sender, WaveInEventArgs e)
		{
			if (WaveFormat.Channels == 2)
			{
				//hack for correct on-speakers timing
				var buffer = e.Buffer;
				// Steps through 4-byte 16-bit stereo frames and copies the first sample over the
				// second. For example, bytes [10,20,30,40] become [10,20,10,20]. A trailing
				// partial frame is left unchanged, and e.Buffer itself is modified.
				for (var i = 0; i + 3 < e.BytesRecorded; i += 4)
				{
					buffer[i + 2] = buffer[i];
					buffer[i + 3] = buffer[i + 1];
				}

				_bufferedWaveProvider.AddSamples(buffer, 0, e.BytesRecorded);
			}
			else
			{
				_bufferedWaveProvider.AddSamples(e.Buffer, 0, e.BytesRecorded);
			}
		}
	}
}
