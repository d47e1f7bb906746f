/*
 * Checks the control's settings, its checks on input, and its recording and playback timing, each
 * through the wrapper. xUnit builds a new instance for each test, so every test gets its own
 * control, Form and temporary folder, and Dispose removes the folder again.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using AxMiriTra;
using Xunit;

namespace MiriTra.Tests
{
	// The control's jobs that need no SIP peer, through AxZalvinorSIPUserAgentOCX on a shown Form.
	public class LocalJobsTests : IDisposable
	{
		private readonly AxZalvinorSIPUserAgentOCX control = new AxZalvinorSIPUserAgentOCX();
		private readonly Host host;
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public LocalJobsTests()
		{
			host = new Host(control);
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			host.Dispose();
			Directory.Delete(folder, true);
		}

		private bool Initialize(int listenPort = 0, string fromUri = "sip:alice@127.0.0.1", int deviceId = 0)
		{
			return control.Initialize(listenPort, deviceId, deviceId, fromUri, "", "127.0.0.1:5060", "alice", "secret");
		}

		[Fact]
		public void LicenceKeyIsRefused()
		{
			Assert.False(control.SetLicenceKey("any key"));
			Assert.NotEqual(0, control.GetZalvinorObjectError());
		}

		[Fact]
		public void InitializeTakesGoodSettingsAndRefusesMistakes()
		{
			// Without the "sip:" scheme the FromURI is not taken.
			Assert.False(Initialize(fromUri: "alice@127.0.0.1"));
			Assert.NotEqual(0, control.GetZalvinorObjectError());
			Assert.False(Initialize(deviceId: 7));
			// Nothing has been initialized yet, so registering must fail.
			Assert.False(control.RegisterToProxy(300));

			// A socket from the system holds this port while Initialize tries to bind the same
			// one.
			using (UdpClient taken = new UdpClient(0))
				Assert.False(Initialize(((IPEndPoint)taken.Client.LocalEndPoint).Port));

			Assert.True(Initialize());
			Assert.Equal(0, control.GetZalvinorObjectError());
			// After UnInitialize the control again refuses to place a call.
			control.UnInitialize();
			Assert.False(control.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
		}

		[Fact]
		public void AudioDeviceKeepsItsSettings()
		{
			Assert.True(control.SetMicVolume(30));
			Assert.Equal(30, control.GetMicVolume());
			Assert.True(control.SetSpkVolume(70));
			Assert.Equal(70, control.GetSpkVolume());
			// 101 is one above the maximum of 100, and -1 is below 0. Neither value is kept, so
			// the speaker volume stays at 70.
			Assert.False(control.SetSpkVolume(101));
			Assert.False(control.SetMicVolume(-1));
			Assert.Equal(70, control.GetSpkVolume());

			Assert.True(control.EnableMicBoost());
			Assert.True(control.IsMicBoostEnable());
			Assert.True(control.DisableMicBoost());
			Assert.False(control.IsMicBoostEnable());
			Assert.True(control.MuteMic(true));
			Assert.True(control.MuteSpk(true));
			Assert.True(control.EnableEchoNoiseCancellation());
			Assert.True(control.DisableEchoNoiseCancellation());
		}

		[Fact]
		public void CallsNeedASelectedCodec()
		{
			Assert.True(Initialize());
			// 99 is not among the payload types 0, 3, 8 and 18.
			Assert.False(control.SelectVoiceCodec(99));
			control.DeselectAllVoiceCodec();
			Assert.False(control.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
			Assert.True(control.SelectVoiceCodec(18));
			// Selecting 18 and deselecting it again leaves no codec selected, so the next Connect
			// fails.
			Assert.True(control.DeselectVoiceCodec(18));
			Assert.False(control.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
			control.SelectAllVoiceCodec();
			Assert.True(control.Connect("sip:bob@127.0.0.1:9", "127.0.0.1", 40000));
		}

		[Fact]
		public void RecordingIsSavedAsAWaveFileOfSilence()
		{
			string file = Path.Combine(folder, "recording.wav");
			// Nothing has been recorded yet, so there is nothing to save.
			Assert.False(control.SaveRecordingToWaveFile(file));
			Assert.True(control.StartRecording());
			DateTime started = DateTime.UtcNow;
			Host.WaitFor(() => DateTime.UtcNow - started > TimeSpan.FromMilliseconds(250));
			Assert.True(control.StopRecording());
			Assert.True(control.SaveRecordingToWaveFile(file));
			// The folder "missing" does not exist, so the file can't be created.
			Assert.False(control.SaveRecordingToWaveFile(Path.Combine(folder, "missing", "recording.wav")));

			using (BinaryReader wave = new BinaryReader(File.OpenRead(file)))
			{
				Assert.Equal("RIFF", Encoding.ASCII.GetString(wave.ReadBytes(4)));
				// The RIFF size counts every byte after the "RIFF" tag and the size field itself.
				Assert.Equal(new FileInfo(file).Length - 8, wave.ReadInt32());
				Assert.Equal("WAVEfmt ", Encoding.ASCII.GetString(wave.ReadBytes(8)));
				wave.ReadInt32();
				Assert.Equal(1, wave.ReadInt16()); // PCM
				Assert.Equal(1, wave.ReadInt16()); // mono
				Assert.Equal(8000, wave.ReadInt32());
				// This skips the byte rate (4 bytes) and the block align (2 bytes).
				wave.ReadBytes(6);
				Assert.Equal(16, wave.ReadInt16());
				Assert.Equal("data", Encoding.ASCII.GetString(wave.ReadBytes(4)));
				int length = wave.ReadInt32();
				// At 8000 samples a second of 2 bytes each, the 250 ms wait gives at least 4000
				// bytes. The upper bound allows up to 5 seconds.
				Assert.InRange(length, 2 * 8000 / 4, 2 * 8000 * 5);
				Assert.All(wave.ReadBytes(length), sample => Assert.Equal(0, sample));
			}

			// Reset drops the recorded time, and recording is stopped, so saving must fail again.
			Assert.True(control.ResetRecording());
			Assert.False(control.SaveRecordingToWaveFile(file));
		}

		[Fact]
		public void WaveFileIsPlayedSkippedAndStopped()
		{
			string file = Path.Combine(folder, "three-seconds.wav");
			using (BinaryWriter wave = new BinaryWriter(File.Create(file)))
			{
				wave.Write(Encoding.ASCII.GetBytes("RIFF"));
				// 48000 data bytes at a byte rate of 16000 make exactly 3 seconds.
				wave.Write(36 + 48000);
				wave.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				wave.Write(16);
				wave.Write((short)1);
				wave.Write((short)1);
				wave.Write(8000);
				wave.Write(16000);
				wave.Write((short)2);
				wave.Write((short)16);
				wave.Write(Encoding.ASCII.GetBytes("data"));
				wave.Write(48000);
				wave.Write(new byte[48000]);
			}
			Assert.False(control.PlayWaveOpen(Path.Combine(folder, "missing.wav")));
			// The test assembly itself is a file that exists but is not RIFF.
			Assert.False(control.PlayWaveOpen(typeof(LocalJobsTests).Assembly.Location));

			Assert.True(control.PlayWaveOpen(file));
			Assert.Equal(3, control.PlayWaveTotalTime());
			Assert.True(control.PlayWaveStart());
			Host.WaitFor(() => control.PlayWavePosition() >= 1);
			Assert.True(control.PlayWavePause());
			// Playback is paused, so the position stays at exactly 2 instead of moving on.
			Assert.True(control.PlayWaveSkipTo(2));
			Assert.Equal(2, control.PlayWavePosition());
			// 4 seconds lies past the 3-second end.
			Assert.False(control.PlayWaveSkipTo(4));
			Assert.True(control.PlayWaveStop());
			Assert.Equal(0, control.PlayWavePosition());
		}

		[Fact]
		public void MyIPIsTheAddressTowardTheProxy()
		{
			// The helper names a proxy on loopback, so the expected local address is 127.0.0.1.
			Assert.True(Initialize());
			Assert.Equal("127.0.0.1", control.GetMyIP());
		}
	}
}
