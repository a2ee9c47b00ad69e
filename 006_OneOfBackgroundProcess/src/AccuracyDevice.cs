/*
 * Bridges a sound-card device and the native measurement engine. Captured 16-bit frames are scaled
 * to floats, split into left and right arrays, and passed to the engine through pinned pointers.
 * For stereo input, the processed left channel is turned back into 16-bit bytes, written to both
 * output channels, and queued in a locked byte list. The exclusive output pulls from that list
 * through Read. A separate shared-mode output can replay the raw capture on another device, but
 * only between StartRecording and StopRecording.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CommunicationApi;
using CommunicationApi.Enums;
using MM2000Module;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using OneOf.BackgroundProcess.Native;

namespace OneOf.BackgroundProcess
{
	public class AccuracyDevice : Device, IWaveProvider
	{
		private MMDevice _defaultDevice;
		private bool _isRecording;
		private MMDevice _recordingDevice;
		private readonly AccuracyCapture capture;
		private readonly WaveInBuffer _playbackBuffer;
		private WasapiOut _playbackOutput;
		/// <summary>
		/// Queue of processed little-endian 16-bit stereo bytes. DataAvailable appends to it on the
		/// capture callback and Read drains it on the output callback, so every access happens
		/// under a lock on this list.
		/// </summary>
		private readonly List<byte> outputBuffer;
		private readonly WasapiOut output;
		private readonly MMDevice inputDevice;
		private readonly MMDevice outputDevice;
		/// <summary>
		/// Backing value for ExecutionMode.
		/// </summary>
		private MovementMode _executionMode;

		public WaveFormat WaveFormat { get; set; }

		public AccuracyDevice(Device device, MMDevice inputDevice, MMDevice outputDevice, MMDevice defaultDevice)
		{
			Handle = device.Handle;

			WindowsDeviceId = device.WindowsDeviceId;
			outputBuffer = new List<byte>();
			SampleRate = device.PreferredSampleRate;
			this.inputDevice = inputDevice;

			WaveFormat = new WaveFormat(SampleRate, 16, device.ChannelCount);
			capture = new AccuracyCapture(inputDevice, true, 80)
			{
				WaveFormat = WaveFormat,
				ShareMode = AudioClientShareMode.Exclusive
			};

			// Subscribed before the playback buffer is created, so this handler is attached for
			// the whole life of the capture.
			capture.DataAvailable += DataAvailable;

			try
			{
				_playbackBuffer = new WaveInBuffer(capture);
				_playbackOutput = new WasapiOut(defaultDevice, AudioClientShareMode.Shared, true, 10);
				_recordingDevice = defaultDevice;

				_playbackOutput.Init(_playbackBuffer);
			}
			catch
			{
				// A failure here only disables the monitoring path; the exclusive output below is
				// still set up.
				AudioSupported = false;
			}

			_defaultDevice = defaultDevice;
			this.outputDevice = outputDevice;
			output = new WasapiOut(outputDevice, AudioClientShareMode.Exclusive, true, 10)
			{
				Volume = 1f
			};
			try
			{
				// Passing this makes the output device call Read for its data.
				output.Init(this);
			}
			catch (Exception ex)
			{
				var message = $"WaveFormat: samplerate = {WaveFormat.SampleRate}, channel count = {WaveFormat.Channels}, " +
					$"input device = {inputDevice}, output device = {outputDevice} ";
				LoggerService.GetInstance().Error(message, ex);
				throw;
			}
		}

		public void Start(EscapementType escapementType, int liftAngle, int stabilisationTime, int stabilisationTimeHV, int integrationTime,
			bool frequencyIsAuto, double frequency, bool gainIsAuto, double gain)
		{
			// The fixed 0.0 argument and the capture sample rate are sent to the engine along with
			// the caller's settings before any audio flows.
			Initialize(escapementType, liftAngle, stabilisationTime, stabilisationTimeHV, integrationTime,
				0.0, SampleRate, frequencyIsAuto, frequency, gainIsAuto, gain);
			try
			{
				capture.StartRecording();
				output.Play();
				_playbackOutput?.Play();
			}
			catch
			{
				// Failures are swallowed here after stopping the engine, unlike the parameterless
				// Start, which rethrows.
				Stop();
			}
		}

		public void Start()
		{
			// Starting the capture is skipped when it is already running, so repeated calls only
			// restart the engine.
			if (capture.CaptureState != CaptureState.Capturing)
			{
				try
				{
					capture.StartRecording();
					output.Play();
				}
				catch
				{
					Stop();
					throw;
				}
			}

			NativeStart();
		}

		public void Stop()
		{
			NativeStop();
		}

		public void StopRecording()
		{
			_isRecording = false;
			_playbackBuffer.Stop();
		}

		public void SelectAudioOutput(MMDevice device)
		{
			// Devices are matched by FriendlyName, so a different device object with the same name
			// keeps the current output.
			if (_recordingDevice != null && _recordingDevice.FriendlyName == device.FriendlyName)
			{
				return;
			}

			_playbackOutput?.Stop();
			_playbackOutput?.Dispose();
			_playbackOutput = new WasapiOut(device, AudioClientShareMode.Shared, true, 10);
			_recordingDevice = device;
			try
			{
				// An Init failure is ignored, so Play below runs on an output that may not be
				// initialized.
				_playbackOutput.Init(_playbackBuffer);
			}
			catch
			{
			}

			// The unsubscribe and resubscribe clear the buffered audio so the new device starts
			// without a backlog.
			if (_isRecording)
			{
				StopRecording();
				StartRecording();
			}

			_playbackOutput.Play();
		}

		public void StartRecording()
		{
			_isRecording = true;
			_playbackBuffer.Start();
		}

		public void Pause(bool isPaused)
		{
			NativePause(isPaused);
		}

		public Device _mm2000Device;

		public bool IsConnectedToMM2000()
		{
			return _mm2000Device != null;
		}

		public void StartScript(Scheduler scheduler, Script script)
		{
			if (IsConnectedToMM2000())
			{
				// A connected device's handle selects the engine's dedicated script path;
				// otherwise the plain script runner is used.
				RunMM2000Script(scheduler, script.Instructions, _mm2000Device.Handle);
			}
			else
			{
				RunScript(scheduler, script.Instructions);
			}
		}

		public MovementMode ExecutionMode
		{
			get => _executionMode;
			set
			{
				// The engine is told first, so if SetMode throws, the stored mode keeps its old
				// value.
				SetMode(value);
				_executionMode = value;
			}
		}

		public bool IsSelected { get; private set; }

		public ushort WatchIndex { get; private set; }

		public void SelectWatch(Scheduler scheduler)
		{
			IsSelected = true;
		}

		public void DeSelectWatch(Scheduler scheduler)
		{
			IsSelected = false;
		}

		public void SelectWatch(ushort watchIndex)
		{
			WatchIndex = watchIndex;
		}

		public int BaseBeatrate { get; set; }

		public double BalanceFrequency { get; set; }

		public bool IgnoreFirstMeasure { get; set; }

		public bool IsAudioDeviceVisible { get; private set; }

		public void ShowAudioDevice(bool visible)
		{
			IsAudioDeviceVisible = visible;
		}

		/// <summary>
		/// Hands the deinterleaved samples of one captured buffer to the engine, which processes
		/// them in place.
		/// </summary>
		private void ProcessData(ref float[] left, float[] right)
		{
			// Pinning keeps the collector from moving the arrays while the engine holds their
			// addresses. In mono, both handles pin the same array, and both are freed in finally
			// even if CheckResult throws.
			var leftHandle = GCHandle.Alloc(left, GCHandleType.Pinned);
			var rightHandle = GCHandle.Alloc(right, GCHandleType.Pinned);
			try
			{
				TorterenAudio.CheckResult(TorterenAudio.ProcessDeviceData(Handle, leftHandle.AddrOfPinnedObject(),
					rightHandle.AddrOfPinnedObject(), (ulong)left.Length));
			}
			finally
			{
				leftHandle.Free();
				rightHandle.Free();
			}
		}

		private void DataAvailable(object sender, WaveInEventArgs data)
		{
			// Two bytes per sample, so any odd trailing byte is dropped.
			var shorts = new short[data.BytesRecorded / 2];
			Buffer.BlockCopy(data.Buffer, 0, shorts, 0, shorts.Length * 2);

			float[] left;
			float[] right;

			// For mono, one array serves as both channels. The method returns before any output is
			// queued, so Read then produces only silence.
			if (ChannelCount == 1)
			{
				var mono = new float[shorts.Length];
				for (var i = 0; i < shorts.Length; i++)
				{
					mono[i] = shorts[i] / (float)short.MaxValue;
				}

				ProcessData(ref mono, mono);
				return;
			}

			// Interleaved frames hold the even-index sample first and the odd-index sample second.
			// For example, shorts [a,b,c,d] give left [a,c] and right [b,d].
			var delayedSamples = shorts.Where((value, index) => index % 2 == 0);
			var directSomples = shorts.Where((value, index) => index % 2 == 1);

			shorts = delayedSamples.ToArray();
			var directSamples = directSomples.ToArray();

			left = new float[shorts.Length];
			right = new float[shorts.Length];

			for (var i = 0; i < shorts.Length; i++)
			{
				left[i] = shorts[i] / (float)short.MaxValue;
				right[i] = directSamples[i] / (float)short.MaxValue;
			}

			ProcessData(ref left, right);
			lock (outputBuffer)
			{
				try
				{
					if (inputDevice.AudioClient != null)
					{
						// Each processed left sample is written as low byte then high byte, once
						// for each output channel. For example, 0.5 becomes 16383, which is
						// written as FF 3F FF 3F, giving four bytes per frame.
						for (var i = 0; i < left.Length; i++)
						{
							var sample = (short)(left[i] * short.MaxValue);
							for (var j = 0; j < 2; j++)
							{
								outputBuffer.Add((byte)(sample & 0xFF));
								outputBuffer.Add((byte)((sample >> 8) & 0xFF));
							}
						}
					}
				}
				catch (Exception)
				{
					// Any failure while queuing detaches this handler and stops capture and the
					// engine, so no further buffers are processed.
					capture.StopRecording();
					capture.DataAvailable -= DataAvailable;
					Stop();
				}
			}
		}

		public override void Dispose()
		{
			// The engine is stopped first, then every stream is stopped before any is disposed.
			// The input and output devices are disposed here, but the default device is not.
			Stop();
			capture?.StopRecording();
			output?.Stop();
			_playbackBuffer?.Stop();
			_playbackOutput?.Stop();

			capture?.Dispose();
			output?.Dispose();
			_playbackOutput?.Dispose();
			inputDevice?.Dispose();
			outputDevice?.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Always reports count bytes, so the output never sees the end of the stream.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			lock (outputBuffer)
			{
				if (outputBuffer.Count > 0)
				{
					if (outputBuffer.Count > count)
					{
						// Only when more than count bytes are queued does the remainder stay
						// queued for the next call.
						outputBuffer.CopyTo(0, buffer, offset, count);
						outputBuffer.RemoveRange(0, count);
					}
					else
					{
						//pad zeros so that we don't end up with component misalignments
						outputBuffer.AddRange(Enumerable.Repeat((byte)0, count - outputBuffer.Count));
						outputBuffer.CopyTo(buffer, offset);
						outputBuffer.Clear();
					}
				}
				else
				{
					// An empty queue yields a full buffer of silence.
					Enumerable.Repeat((byte)0, count).ToArray().CopyTo(buffer, offset);
				}
			}

			return count;
		}
	}
}
