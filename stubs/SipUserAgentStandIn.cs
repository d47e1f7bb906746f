// Stand-in for the SIP user-agent ActiveX control (CLSID 39B816BE-816F-415B-9BFA-D96368FCAF40),
// which can't be had here. The AxHost stand-in creates it by that Guid. It implements the control's
// dispatch interface and one connection point for its event interface, and hands each event to every
// advised sink on the thread that created it (through the SynchronizationContext current then; where
// there is none, at once on the thread that meets it: its SIP receiver or timer, or the caller's for an
// event that a member raises itself). Its audio device is a plain stand-in: no sound, the
// microphone hears silence. Its SIP signalling (SipUserAgentStandIn.Sip.cs) speaks SIP over UDP.
//
// Error codes (GetZalvinorObjectError):
//   0 none                              6 no proxy set
//   1 licence key refused               7 the call state does not allow this
//   2 not initialized                   8 no codec selected, or none in common
//   3 the listen port can't be opened   9 value out of range, or unknown codec
//   4 no such audio device             10 file can't be read or written
//   5 not a sip:user@host[:port] URI   11 nothing recorded
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MiriTra;

#pragma warning disable 618 // UCOMIConnectionPoint*: the types the interop assembly itself uses
namespace Stubs
{
	[Guid("39B816BE-816F-415B-9BFA-D96368FCAF40")]
	public sealed partial class SipUserAgentStandIn : _DZalvinorSIPUserAgentOCX, UCOMIConnectionPointContainer, _DZalvinorSIPUserAgentOCXEvents_Event, IDisposable
	{
		private const int None = 0, LicenceRefused = 1, NotInitialized = 2, PortUnavailable = 3, NoSuchDevice = 4,
			BadUri = 5, NoProxy = 6, WrongCallState = 7, NoCodec = 8, OutOfRange = 9, FileError = 10, NothingRecorded = 11;
		private const int MaxVolume = 100, SampleRate = 8000;
		// Codecs by RTP payload type: PCMU, GSM, PCMA, G729.
		private static readonly int[] Codecs = { 0, 3, 8, 18 };
		private static readonly Regex SipUri = new Regex(@"^sip:([^@\s:;]+)@([^:\s;>]+)(?::(\d+))?$");

		private readonly object gate = new object();
		private readonly SynchronizationContext context = SynchronizationContext.Current;
		private readonly ConnectionPoint events;
		private _DZalvinorSIPUserAgentOCXEvents_Event provider;
		private int error;

		private int micVolume = MaxVolume / 2, spkVolume = MaxVolume / 2;
		private bool micMuted, spkMuted, micBoost, echoNoiseCancellation, doNotDisturb;
		private readonly HashSet<int> selectedCodecs = new HashSet<int>(Codecs);

		private DateTime? recordingSince;
		private TimeSpan recorded;

		private string waveFile;
		private double waveSeconds, wavePosition;
		private DateTime? playingSince;

		public SipUserAgentStandIn()
		{
			events = new ConnectionPoint(this);
		}

		private bool Fail(int code)
		{
			error = code;
			return false;
		}

		private bool Succeed()
		{
			error = None;
			return true;
		}

		public bool SetLicenceKey(string LicenceKey)
		{
			return Fail(LicenceRefused);
		}

		public int GetZalvinorObjectError()
		{
			return error;
		}

		public bool Initialize(int ListenPort, int InputDeviceId, int OutputDeviceId, string FromURI,
			string SIPOutBoundProxy, string SIPProxy, string LoginId, string LoginPwd)
		{
			// The stand-in device has one input and one output, id 0; -1 asks for the default one.
			if (InputDeviceId < -1 || InputDeviceId > 0 || OutputDeviceId < -1 || OutputDeviceId > 0)
				return Fail(NoSuchDevice);
			Match from = SipUri.Match(FromURI ?? "");
			if (!from.Success)
				return Fail(BadUri);
			UnInitialize();
			Socket udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			try
			{
				// Mono sets SO_REUSEADDR on new sockets, which would let a port in use be bound twice.
				udp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
				udp.Bind(new IPEndPoint(IPAddress.Any, ListenPort));
			}
			catch (SocketException)
			{
				udp.Close();
				return Fail(PortUnavailable);
			}
			lock (gate)
			{
				fromUri = FromURI;
				fromUser = from.Groups[1].Value;
				registrar = "sip:" + from.Groups[2].Value + (from.Groups[3].Success ? ":" + from.Groups[3].Value : "");
				outboundProxy = SIPOutBoundProxy;
				proxy = SIPProxy;
				loginId = LoginId;
				loginPwd = LoginPwd;
				Open(udp);
			}
			return Succeed();
		}

		public void UnInitialize()
		{
			lock (gate)
				Close();
		}

		// Releasing the control also disposes its event provider, as the runtime does for a COM object.
		public void Dispose()
		{
			UnInitialize();
			(provider as IDisposable)?.Dispose();
		}

		public string GetMyIP()
		{
			string address;
			lock (gate)
				address = LocalAddress();
			Succeed();
			return address;
		}

		public int GetMicVolume()
		{
			return micVolume;
		}

		public bool SetMicVolume(int Volume)
		{
			return SetVolume(ref micVolume, Volume);
		}

		public int GetSpkVolume()
		{
			return spkVolume;
		}

		public bool SetSpkVolume(int Volume)
		{
			return SetVolume(ref spkVolume, Volume);
		}

		private bool SetVolume(ref int volume, int value)
		{
			if (value < 0 || value > MaxVolume)
				return Fail(OutOfRange);
			volume = value;
			return Succeed();
		}

		public bool MuteMic(bool Mute)
		{
			micMuted = Mute;
			return Succeed();
		}

		public bool MuteSpk(bool Mute)
		{
			spkMuted = Mute;
			return Succeed();
		}

		public bool EnableMicBoost()
		{
			micBoost = true;
			return Succeed();
		}

		public bool DisableMicBoost()
		{
			micBoost = false;
			return Succeed();
		}

		public bool IsMicBoostEnable()
		{
			return micBoost;
		}

		public bool EnableEchoNoiseCancellation()
		{
			echoNoiseCancellation = true;
			return Succeed();
		}

		public bool DisableEchoNoiseCancellation()
		{
			echoNoiseCancellation = false;
			return Succeed();
		}

		public bool SelectVoiceCodec(int CodecNo)
		{
			if (!Codecs.Contains(CodecNo))
				return Fail(OutOfRange);
			lock (gate)
				selectedCodecs.Add(CodecNo);
			return Succeed();
		}

		public bool DeselectVoiceCodec(int CodecNo)
		{
			if (!Codecs.Contains(CodecNo))
				return Fail(OutOfRange);
			lock (gate)
				selectedCodecs.Remove(CodecNo);
			return Succeed();
		}

		public void SelectAllVoiceCodec()
		{
			lock (gate)
				selectedCodecs.UnionWith(Codecs);
		}

		public void DeselectAllVoiceCodec()
		{
			lock (gate)
				selectedCodecs.Clear();
		}

		public void EnableDonotDisturb()
		{
			doNotDisturb = true;
		}

		public void DisableDonotDisturb()
		{
			doNotDisturb = false;
		}

		public bool StartRecording()
		{
			if (recordingSince == null)
				recordingSince = DateTime.UtcNow;
			return Succeed();
		}

		public bool StopRecording()
		{
			if (recordingSince != null)
				recorded += DateTime.UtcNow - recordingSince.Value;
			recordingSince = null;
			return Succeed();
		}

		public bool ResetRecording()
		{
			recorded = TimeSpan.Zero;
			recordingSince = recordingSince == null ? (DateTime?)null : DateTime.UtcNow;
			return Succeed();
		}

		// The stand-in microphone hears silence, so the file holds silence as long as the recording ran.
		public bool SaveRecordingToWaveFile(string FileName)
		{
			TimeSpan length = recorded + (recordingSince == null ? TimeSpan.Zero : DateTime.UtcNow - recordingSince.Value);
			int dataBytes = (int)(length.TotalSeconds * SampleRate) * 2;
			if (dataBytes == 0)
				return Fail(NothingRecorded);
			try
			{
				using (BinaryWriter wave = new BinaryWriter(File.Create(FileName)))
				{
					wave.Write(Encoding.ASCII.GetBytes("RIFF"));
					wave.Write(36 + dataBytes);
					wave.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
					wave.Write(16);
					wave.Write((short)1); // PCM
					wave.Write((short)1); // mono
					wave.Write(SampleRate);
					wave.Write(SampleRate * 2);
					wave.Write((short)2);
					wave.Write((short)16);
					wave.Write(Encoding.ASCII.GetBytes("data"));
					wave.Write(dataBytes);
					wave.Write(new byte[dataBytes]);
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				return Fail(FileError);
			}
			return Succeed();
		}

		public bool PlayWaveOpen(string FileName)
		{
			PlayWaveStop();
			waveFile = null;
			try
			{
				using (BinaryReader wave = new BinaryReader(File.OpenRead(FileName)))
				{
					if (Encoding.ASCII.GetString(wave.ReadBytes(4)) != "RIFF")
						return Fail(FileError);
					wave.ReadInt32();
					if (Encoding.ASCII.GetString(wave.ReadBytes(4)) != "WAVE")
						return Fail(FileError);
					int byteRate = 0;
					while (true)
					{
						string chunk = Encoding.ASCII.GetString(wave.ReadBytes(4));
						int size = wave.ReadInt32();
						if (chunk == "data" && byteRate > 0)
						{
							waveSeconds = (double)(uint)size / byteRate;
							break;
						}
						long next = wave.BaseStream.Position + size + (size & 1);
						if (chunk == "fmt ")
						{
							wave.ReadBytes(8);
							byteRate = wave.ReadInt32();
						}
						wave.BaseStream.Position = next;
					}
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				return Fail(FileError);
			}
			waveFile = FileName;
			wavePosition = 0;
			return Succeed();
		}

		public int PlayWaveTotalTime()
		{
			return waveFile == null ? 0 : (int)waveSeconds;
		}

		private double WavePosition()
		{
			double position = wavePosition + (playingSince == null ? 0 : (DateTime.UtcNow - playingSince.Value).TotalSeconds);
			return Math.Min(position, waveSeconds);
		}

		public int PlayWavePosition()
		{
			return waveFile == null ? 0 : (int)WavePosition();
		}

		public bool PlayWaveStart()
		{
			if (waveFile == null)
				return Fail(FileError);
			if (playingSince == null)
				playingSince = DateTime.UtcNow;
			return Succeed();
		}

		public bool PlayWavePause()
		{
			if (waveFile == null)
				return Fail(FileError);
			wavePosition = WavePosition();
			playingSince = null;
			return Succeed();
		}

		public bool PlayWaveStop()
		{
			if (waveFile == null)
				return Fail(FileError);
			wavePosition = 0;
			playingSince = null;
			return Succeed();
		}

		public bool PlayWaveSkipTo(int Seconds)
		{
			if (waveFile == null)
				return Fail(FileError);
			if (Seconds < 0 || Seconds > waveSeconds)
				return Fail(OutOfRange);
			wavePosition = Seconds;
			if (playingSince != null)
				playingSince = DateTime.UtcNow;
			return Succeed();
		}

		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			if (riid != typeof(_DZalvinorSIPUserAgentOCXEvents).GUID)
				throw new COMException("No connection point for " + riid, ConnectionPoint.NoConnection);
			ppCP = events;
		}

		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			// COM containers hand back an enumerator of their connection points here. This stub
			// throws instead; only FindConnectionPoint works.
			throw new NotImplementedException();
		}

		// As the runtime's COM wrapper does: the provider that the event interface's ComEventInterfaceAttribute
		// names, made over this control on the first add.
		private _DZalvinorSIPUserAgentOCXEvents_Event Provider
		{
			get
			{
				lock (gate)
				{
					if (provider == null)
					{
						ComEventInterfaceAttribute named = (ComEventInterfaceAttribute)typeof(_DZalvinorSIPUserAgentOCXEvents_Event)
							.GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
						provider = (_DZalvinorSIPUserAgentOCXEvents_Event)Activator.CreateInstance(named.EventProvider, this);
					}
					return provider;
				}
			}
		}

		private void RemoveHandler(Action<_DZalvinorSIPUserAgentOCXEvents_Event> remove)
		{
			try
			{
				remove(Provider);
			}
			catch (ArgumentException)
			{
				// At the last remove the provider releases the connection point with Marshal.ReleaseComObject.
				// On Windows that is the control's own COM object; here it is this managed one, which Mono's
				// ReleaseComObject refuses ("Value must be a Com object"). Nothing else is left undone.
			}
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnSuccessToConnect
		{
			add { Provider.OnSuccessToConnect += value; }
			remove { RemoveHandler(handlers => handlers.OnSuccessToConnect -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnGeneralFailureResponse
		{
			add { Provider.OnGeneralFailureResponse += value; }
			remove { RemoveHandler(handlers => handlers.OnGeneralFailureResponse -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnServerFailureResponse
		{
			add { Provider.OnServerFailureResponse += value; }
			remove { RemoveHandler(handlers => handlers.OnServerFailureResponse -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnRequestFailureResponse
		{
			add { Provider.OnRequestFailureResponse += value; }
			remove { RemoveHandler(handlers => handlers.OnRequestFailureResponse -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnRedirectionResponse
		{
			add { Provider.OnRedirectionResponse += value; }
			remove { RemoveHandler(handlers => handlers.OnRedirectionResponse -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnProvisionalResponse
		{
			add { Provider.OnProvisionalResponse += value; }
			remove { RemoveHandler(handlers => handlers.OnProvisionalResponse -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnDisconnectCall
		{
			add { Provider.OnDisconnectCall += value; }
			remove { RemoveHandler(handlers => handlers.OnDisconnectCall -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnIncomingCallRingingStop
		{
			add { Provider.OnIncomingCallRingingStop += value; }
			remove { RemoveHandler(handlers => handlers.OnIncomingCallRingingStop -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnIncomingCallRingingStart
		{
			add { Provider.OnIncomingCallRingingStart += value; }
			remove { RemoveHandler(handlers => handlers.OnIncomingCallRingingStart -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnIncomingCall
		{
			add { Provider.OnIncomingCall += value; }
			remove { RemoveHandler(handlers => handlers.OnIncomingCall -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnConnecting
		{
			add { Provider.OnConnecting += value; }
			remove { RemoveHandler(handlers => handlers.OnConnecting -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnFailToConnect
		{
			add { Provider.OnFailToConnect += value; }
			remove { RemoveHandler(handlers => handlers.OnFailToConnect -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnSuccessToRegister
		{
			add { Provider.OnSuccessToRegister += value; }
			remove { RemoveHandler(handlers => handlers.OnSuccessToRegister -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnFailToRegister
		{
			add { Provider.OnFailToRegister += value; }
			remove { RemoveHandler(handlers => handlers.OnFailToRegister -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnSuccessToUnRegister
		{
			add { Provider.OnSuccessToUnRegister += value; }
			remove { RemoveHandler(handlers => handlers.OnSuccessToUnRegister -= value); }
		}

		event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnFailToUnRegister
		{
			add { Provider.OnFailToUnRegister += value; }
			remove { RemoveHandler(handlers => handlers.OnFailToUnRegister -= value); }
		}

		// Hands an event to every advised sink, on the creator's thread where it had a context.
		private void Raise(Action<_DZalvinorSIPUserAgentOCXEvents> handOn)
		{
			_DZalvinorSIPUserAgentOCXEvents[] sinks = events.Sinks();
			SendOrPostCallback handOnToAll = delegate
			{
				foreach (_DZalvinorSIPUserAgentOCXEvents sink in sinks)
					handOn(sink);
			};
			if (context == null)
				handOnToAll(null);
			else
				context.Post(handOnToAll, null);
		}

		private sealed class ConnectionPoint : UCOMIConnectionPoint
		{
			internal const int NoConnection = unchecked((int)0x80040200), CannotConnect = unchecked((int)0x80040202);
			private readonly SipUserAgentStandIn owner;
			private readonly Dictionary<int, _DZalvinorSIPUserAgentOCXEvents> sinks = new Dictionary<int, _DZalvinorSIPUserAgentOCXEvents>();
			private int lastCookie;

			internal ConnectionPoint(SipUserAgentStandIn owner)
			{
				this.owner = owner;
			}

			internal _DZalvinorSIPUserAgentOCXEvents[] Sinks()
			{
				lock (sinks)
					return sinks.Values.ToArray();
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				pIID = typeof(_DZalvinorSIPUserAgentOCXEvents).GUID;
			}

			public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
			{
				ppCPC = owner;
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				_DZalvinorSIPUserAgentOCXEvents sink = pUnkSink as _DZalvinorSIPUserAgentOCXEvents;
				if (sink == null)
					throw new COMException("The sink does not implement the event interface", CannotConnect);
				lock (sinks)
				{
					pdwCookie = ++lastCookie;
					sinks.Add(pdwCookie, sink);
				}
			}

			public void Unadvise(int dwCookie)
			{
				lock (sinks)
				{
					if (!sinks.Remove(dwCookie))
						throw new COMException("No connection for cookie " + dwCookie, NoConnection);
				}
			}

			public void EnumConnections(out UCOMIEnumConnections ppEnum)
			{
				throw new NotImplementedException();
			}
		}
	}
}
