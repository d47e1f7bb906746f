/*
 * Wraps a COM control identified by a fixed CLSID so that a Windows Forms host can call its SIP
 * user-agent methods and handle its events as .NET events. Every public method first checks that
 * the COM interface pointer has been obtained and then forwards its arguments unchanged, returning
 * the COM result as is. AttachInterfaces fills that pointer. CreateSink then registers a
 * multicaster object as the COM event sink through a connection point, and DetachSink releases it.
 * COM event calls land on the multicaster, which packs their arguments into small holder classes
 * and hands them to internal Raise methods on the host control, which fire the public events with
 * the host control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiriTra;


namespace AxMiriTra
{
	/// <summary>
	/// The Windows Forms designer uses this attribute to pick which event gets a handler when the
	/// control is double-clicked.
	/// </summary>
	[DefaultEvent("OnFailToUnRegister")]
	[DesignTimeVisible(true)]
	[ClsidAttribute("{39b816be-816f-415b-9bfa-d96368fcaf40}")]
	public class AxZalvinorSIPUserAgentOCX : AxHost
	{
		/// <summary>
		/// This stays null until AttachInterfaces succeeds, and every wrapper method checks it
		/// before use. If the cast fails, the exception is caught, the field stays null, and each
		/// later call throws InvalidActiveXStateException instead of a NullReferenceException.
		/// </summary>
		private _DZalvinorSIPUserAgentOCX ocx = null;

		/// <summary>
		/// The sink object handed to COM. This class holds a reference to it for as long as the
		/// connection point is alive.
		/// </summary>
		private AxZalvinorSIPUserAgentOCXEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Holds the connection-point registration made in CreateSink. DetachSink needs it to
		/// unregister the sink.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie = null;

		/// <summary>
		/// AxHost uses this CLSID string to create the ActiveX object when the control's handle is
		/// created, not when this constructor runs.
		/// </summary>
		public AxZalvinorSIPUserAgentOCX() : base("39b816be-816f-415b-9bfa-d96368fcaf40")
		{
		}

		//------------------------------------------------------------------------
		// Events raised by the SIP user agent control
		public event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect;
		/// <summary>
		/// Events whose COM call carries arguments use a dedicated handler type and a holder class
		/// from the namespace below. Argument-less COM events are exposed as plain
		/// System.EventHandler with an empty EventArgs.
		/// </summary>
		public event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse;
		public event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse;
		public event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse;
		public event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse;
		public event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse;
		public event System.EventHandler OnDisconnectCall;
		public event System.EventHandler OnIncomingCallRingingStop;
		public event System.EventHandler OnIncomingCallRingingStart;
		public event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall;
		public event System.EventHandler OnConnecting;
		public event System.EventHandler OnFailToConnect;
		public event System.EventHandler OnSuccessToRegister;
		public event System.EventHandler OnFailToRegister;
		public event System.EventHandler OnSuccessToUnRegister;
		public event System.EventHandler OnFailToUnRegister;

		//------------------------------------------------------------------------
		// Wrapper methods for ActiveX methods

		public virtual bool SetLicenceKey(string licenceKey)
		{
			
			// The same guard opens every wrapper. The method name and MethodInvoke kind go into
			// the exception so a caller can tell which call ran before the control was ready.
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("SetLicenceKey", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The boolean comes straight from the COM method, and no .NET-side meaning is added to
			// it.
			return ocx.SetLicenceKey(licenceKey);		

		}

		/// <summary>
		/// The COM control does its own checking of ports, device ids, URIs and credentials;
		/// nothing is validated on the .NET side. A false result can be examined further through
		/// GetZalvinorObjectError.
		/// </summary>
		public virtual bool Initialize(int listenPort, int inputDeviceId, int outputDeviceId, string fromURI,
			string sipOutBoundProxy, string sipProxy, string loginId, string loginPwd)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("Initialize", AxHost.ActiveXInvokeKind.MethodInvoke);
			// The arguments are passed in the same order as the parameters. Swapping, for example,
			// sipOutBoundProxy and sipProxy here would compile but send the values to the wrong
			// COM parameters.
			return ocx.Initialize(listenPort, inputDeviceId, outputDeviceId, fromURI, sipOutBoundProxy, sipProxy,
				loginId, loginPwd);		

		}

		/// <summary>
		/// codecNo is passed through without range checks. The meaning of each number is decided by
		/// the COM control.
		/// </summary>
		public virtual bool SelectVoiceCodec(int codecNo)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("SelectVoiceCodec", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SelectVoiceCodec(codecNo);		

		}

		public virtual bool DeselectVoiceCodec(int codecNo)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("DeselectVoiceCodec", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DeselectVoiceCodec(codecNo);		

		}

		/// <summary>
		/// Unlike most wrappers this returns nothing, so success cannot be read from the return
		/// value.
		/// </summary>
		public virtual void DisableDonotDisturb()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("DisableDonotDisturb", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.DisableDonotDisturb();		

		}

		public virtual void EnableDonotDisturb()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("EnableDonotDisturb", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.EnableDonotDisturb();		

		}

		/// <summary>
		/// The integer is returned unchanged, and this code applies no unit or conversion to it.
		/// </summary>
		public virtual int PlayWavePosition()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWavePosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWavePosition();		

		}

		public virtual bool PlayWaveStop()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWaveStop", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWaveStop();		

		}

		public virtual bool PlayWaveStart()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWaveStart", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWaveStart();		

		}

		public virtual bool PlayWavePause()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWavePause", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWavePause();		

		}

		public virtual int PlayWaveTotalTime()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWaveTotalTime", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWaveTotalTime();		

		}

		/// <summary>
		/// The name suggests seconds, but no conversion or bounds check is made before the value
		/// reaches the COM control.
		/// </summary>
		public virtual bool PlayWaveSkipTo(int seconds)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWaveSkipTo", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWaveSkipTo(seconds);		

		}

		/// <summary>
		/// fileName is passed as given. A relative path is resolved, if at all, by the COM side,
		/// not here.
		/// </summary>
		public virtual bool PlayWaveOpen(string fileName)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("PlayWaveOpen", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PlayWaveOpen(fileName);		

		}

		/// <summary>
		/// Like the other recording calls, this only forwards the call, and any ordering between
		/// start, stop, reset and save is enforced by the COM control, not by this class.
		/// </summary>
		public virtual bool SaveRecordingToWaveFile(string fileName)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("SaveRecordingToWaveFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SaveRecordingToWaveFile(fileName);		

		}

		public virtual bool ResetRecording()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("ResetRecording", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ResetRecording();		

		}

		public virtual bool StopRecording()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("StopRecording", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.StopRecording();		

		}

		public virtual bool StartRecording()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("StartRecording", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.StartRecording();		

		}

		public virtual bool DisableEchoNoiseCancellation()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("DisableEchoNoiseCancellation", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DisableEchoNoiseCancellation();		

		}

		public virtual bool EnableEchoNoiseCancellation()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("EnableEchoNoiseCancellation", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.EnableEchoNoiseCancellation();		

		}

		public virtual bool IsMicBoostEnable()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("IsMicBoostEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.IsMicBoostEnable();		

		}

		public virtual bool DisableMicBoost()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("DisableMicBoost", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DisableMicBoost();		

		}

		public virtual bool EnableMicBoost()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("EnableMicBoost", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.EnableMicBoost();		

		}

		/// <summary>
		/// volume is forwarded without clamping, so the valid range is whatever the COM control
		/// accepts.
		/// </summary>
		public virtual bool SetSpkVolume(int volume)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("SetSpkVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetSpkVolume(volume);		

		}

		public virtual int GetSpkVolume()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetSpkVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetSpkVolume();		

		}

		public virtual bool SetMicVolume(int volume)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("SetMicVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetMicVolume(volume);		

		}

		public virtual int GetMicVolume()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetMicVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetMicVolume();		

		}

		public virtual bool MuteSpk(bool mute)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("MuteSpk", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.MuteSpk(mute);		

		}

		public virtual bool MuteMic(bool mute)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("MuteMic", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.MuteMic(mute);		

		}

		/// <summary>
		/// digit is a string rather than a char, and both it and duration reach the COM method
		/// untouched.
		/// </summary>
		public virtual bool DigitDTMF(string digit, int duration)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("DigitDTMF", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DigitDTMF(digit, duration);		

		}

		/// <summary>
		/// The returned string comes from the COM control unchanged. A null or empty value is not
		/// filtered.
		/// </summary>
		public virtual string GetMyIP()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetMyIP", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetMyIP();		

		}

		/// <summary>
		/// Returns the control's own error code as an integer, and this class does not map it to an
		/// exception or message.
		/// </summary>
		public virtual int GetZalvinorObjectError()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("GetZalvinorObjectError", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetZalvinorObjectError();		

		}

		/// <summary>
		/// A void call, so there is no return value to check, unlike the single-codec variants
		/// above.
		/// </summary>
		public virtual void SelectAllVoiceCodec()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("SelectAllVoiceCodec", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.SelectAllVoiceCodec();		

		}

		public virtual void DeselectAllVoiceCodec()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("DeselectAllVoiceCodec", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.DeselectAllVoiceCodec();		

		}

		public virtual bool UnRegisterToProxy()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("UnRegisterToProxy", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.UnRegisterToProxy();		

		}

		/// <summary>
		/// expire is passed through unchanged. The boolean result is only what the COM call
		/// returns; the register events arrive separately through the event sink.
		/// </summary>
		public virtual bool RegisterToProxy(int expire)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("RegisterToProxy", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.RegisterToProxy(expire);		

		}

		public virtual bool RejectCall()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("RejectCall", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.RejectCall();		

		}

		/// <summary>
		/// rtpIP and rtpPort are forwarded as given, and no address parsing happens on the .NET
		/// side.
		/// </summary>
		public virtual bool AcceptCall(string rtpIP, int rtpPort)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("AcceptCall", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AcceptCall(rtpIP, rtpPort);		

		}

		public virtual bool Disconnect()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.Disconnect();		

		}

		/// <summary>
		/// The target URI and local RTP endpoint go to the COM control unchanged. The outcome is
		/// reported through the return value and separately through the connect events raised by
		/// the multicaster.
		/// </summary>
		public virtual bool Connect(string toURI, string rtpIP, int rtpPort)
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.Connect(toURI, rtpIP, rtpPort);		

		}

		/// <summary>
		/// This only calls the COM method. It does not clear ocx or detach the event sink, so
		/// wrapper calls still pass the null guard afterwards.
		/// </summary>
		public virtual void UnInitialize()
		{
			
			if (ocx == null) 
				throw new AxHost.InvalidActiveXStateException("UnInitialize", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.UnInitialize();		

		}

		/// <summary>
		/// Called by AxHost to hook up COM events. It uses the ocx reference set by
		/// AttachInterfaces, so it depends on that having run first.
		/// </summary>
		protected override void CreateSink()
		{
			try 
			{
				// The multicaster keeps a back-reference to this control so that COM callbacks can
				// reach the Raise methods.
				eventMulticaster = new AxZalvinorSIPUserAgentOCXEventMulticaster(this);
				// Registers the multicaster on the COM object's connection point for the events
				// interface given by the typeof argument. Any exception during creation or
				// registration is caught, leaving events unconnected while the method calls still
				// work.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_DZalvinorSIPUserAgentOCXEvents));
				
			}
			catch (Exception) 
			{
			}	
		}

		/// <summary>
		/// Called by AxHost when the control is torn down, to undo the registration made in
		/// CreateSink.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{
				// If CreateSink failed, cookie is still null, and the resulting exception is
				// caught by the handler below.
				cookie.Disconnect();
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Called by AxHost once the ActiveX object exists. It is the only place that assigns ocx.
		/// </summary>
		protected override void AttachInterfaces() 
		{
			try 
			{
				// GetOcx returns the raw COM object. The cast obtains the dispatch interface that
				// all wrapper methods call, and a failed cast is caught below, leaving ocx null.
				ocx = (_DZalvinorSIPUserAgentOCX)this.GetOcx();
					
			}
			catch (Exception) 
			{
			}
		}

		// These methods raise the control's events in the hosting control.
		internal void RaiseOnSuccessToConnect(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEvent e)
		{
			// With no subscribers the event field is null, so the check prevents a
			// NullReferenceException when COM fires an event nobody handles.
			if (OnSuccessToConnect != null) 
				OnSuccessToConnect(sender, e);
			
		}
		internal void RaiseOnGeneralFailureResponse(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEvent e)
		{
			if (OnGeneralFailureResponse != null) 
				OnGeneralFailureResponse(sender, e);
			
		}
		internal void RaiseOnServerFailureResponse(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent e)
		{
			if (OnServerFailureResponse != null) 
				OnServerFailureResponse(sender, e);
			
		}
		internal void RaiseOnRequestFailureResponse(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent e)
		{
			if (OnRequestFailureResponse != null) 
				OnRequestFailureResponse(sender, e);
			
		}
		internal void RaiseOnRedirectionResponse(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent e)
		{
			if (OnRedirectionResponse != null) 
				OnRedirectionResponse(sender, e);
			
		}
		internal void RaiseOnProvisionalResponse(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEvent e)
		{
			if (OnProvisionalResponse != null) 
				OnProvisionalResponse(sender, e);
			
		}
		internal void RaiseOnDisconnectCall(object  sender, System.EventArgs e)
		{
			if (OnDisconnectCall != null) 
				OnDisconnectCall(sender, e);
			
		}
		internal void RaiseOnIncomingCallRingingStop(object  sender, System.EventArgs e)
		{
			if (OnIncomingCallRingingStop != null) 
				OnIncomingCallRingingStop(sender, e);
			
		}
		internal void RaiseOnIncomingCallRingingStart(object  sender, System.EventArgs e)
		{
			if (OnIncomingCallRingingStart != null) 
				OnIncomingCallRingingStart(sender, e);
			
		}
		/// <summary>
		/// The holder's three strings reach subscribers exactly as the COM control supplied them,
		/// including null or empty values.
		/// </summary>
		internal void RaiseOnIncomingCall(object  sender, _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent e)
		{
			if (OnIncomingCall != null) 
				OnIncomingCall(sender, e);
			
		}
		internal void RaiseOnConnecting(object  sender, System.EventArgs e)
		{
			if (OnConnecting != null) 
				OnConnecting(sender, e);
			
		}
		internal void RaiseOnFailToConnect(object  sender, System.EventArgs e)
		{
			if (OnFailToConnect != null) 
				OnFailToConnect(sender, e);
			
		}
		internal void RaiseOnSuccessToRegister(object  sender, System.EventArgs e)
		{
			if (OnSuccessToRegister != null) 
				OnSuccessToRegister(sender, e);
			
		}
		internal void RaiseOnFailToRegister(object  sender, System.EventArgs e)
		{
			if (OnFailToRegister != null) 
				OnFailToRegister(sender, e);
			
		}
		internal void RaiseOnSuccessToUnRegister(object  sender, System.EventArgs e)
		{
			if (OnSuccessToUnRegister != null) 
				OnSuccessToUnRegister(sender, e);
			
		}
		internal void RaiseOnFailToUnRegister(object  sender, System.EventArgs e)
		{
			if (OnFailToUnRegister != null) 
				OnFailToUnRegister(sender, e);
			
		}
		
	}
}


namespace AxMiriTra
{
	using System;
	
	/// <summary>
	/// Each holder class copies its COM event arguments into public fields with the same names, so
	/// handlers read them directly rather than through properties.
	/// </summary>
	public class _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEvent
	{
		
		/// <summary>
		/// Set once by the constructor from the COM event argument, with no validation.
		/// </summary>
		public int txCodecNo; 

		public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEvent(
			int txCodecNo
			)
		{
			this.txCodecNo = txCodecNo;
		}
	}
	
	public class _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEvent
	{
		
		/// <summary>
		/// The numeric code and reason phrase are copied unchanged. This class does not check that
		/// they belong to any particular range.
		/// </summary>
		public int statusCode; 
		
		public string reasonPhrase; 

		public _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEvent(
			int statusCode,
			string reasonPhrase
			)
		{
			this.statusCode = statusCode;
			this.reasonPhrase = reasonPhrase;
		}
	}
	
	public class _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent
	{
		
		public int statusCode; 
		
		public string reasonPhrase; 

		public _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent(
			int statusCode,
			string reasonPhrase
			)
		{
			this.statusCode = statusCode;
			this.reasonPhrase = reasonPhrase;
		}
	}
	
	public class _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent
	{
		
		public int statusCode; 
		
		public string reasonPhrase; 

		public _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent(
			int statusCode,
			string reasonPhrase
			)
		{
			this.statusCode = statusCode;
			this.reasonPhrase = reasonPhrase;
		}
	}
	
	/// <summary>
	/// The only response holder with a third field. contact carries an extra string from the COM
	/// event alongside the status code and phrase.
	/// </summary>
	public class _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent
	{
		
		public int statusCode; 
		
		public string reasonPhrase; 
		
		public string contact; 

		public _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent(
			int statusCode,
			string reasonPhrase,
			string contact
			)
		{
			this.statusCode = statusCode;
			this.reasonPhrase = reasonPhrase;
			this.contact = contact;
		}
	}
	
	public class _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEvent
	{
		
		public int statusCode; 
		
		public string reasonPhrase; 

		public _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEvent(
			int statusCode,
			string reasonPhrase
			)
		{
			this.statusCode = statusCode;
			this.reasonPhrase = reasonPhrase;
		}
	}
	
	/// <summary>
	/// Holds the caller details reported by the COM control for an incoming call. There is no
	/// status code in this event.
	/// </summary>
	public class _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent
	{
		
		public string displayName; 
		
		public string userName; 
		
		public string fromURI; 

		public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent(
			string displayName,
			string userName,
			string fromURI
			)
		{
			this.displayName = displayName;
			this.userName = userName;
			this.fromURI = fromURI;
		}
	}

	/// <summary>
	/// This class is the COM event sink that CreateSink registers. Its method names and signatures
	/// must match _DZalvinorSIPUserAgentOCXEvents, or the connection point cannot deliver the events.
	/// </summary>
	public class AxZalvinorSIPUserAgentOCXEventMulticaster : MiriTra._DZalvinorSIPUserAgentOCXEvents
	{
		
		/// <summary>
		/// Set once by the constructor. Every callback routes through it, so it must be the control
		/// that registered this sink.
		/// </summary>
		AxZalvinorSIPUserAgentOCX parent;

		/// <summary>
		/// No null check is made, so a null parent would fail only when the first COM event
		/// arrives.
		/// </summary>
		public AxZalvinorSIPUserAgentOCXEventMulticaster(AxZalvinorSIPUserAgentOCX parent) 
		{
			this.parent = parent;
		}


		/// <summary>
		/// COM calls this method by its interface slot. The argument is wrapped in a holder and the
		/// host control is passed as sender, so handlers never see the COM object itself.
		/// </summary>
		public virtual void OnSuccessToConnect(System.Int32 txCodecNo)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEvent(txCodecNo);
			parent.RaiseOnSuccessToConnect(parent, e);
		}


		public virtual void OnGeneralFailureResponse(System.Int32 statusCode, System.String reasonPhrase)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEvent(statusCode, reasonPhrase);
			parent.RaiseOnGeneralFailureResponse(parent, e);
		}


		public virtual void OnServerFailureResponse(System.Int32 statusCode, System.String reasonPhrase)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent(statusCode, reasonPhrase);
			parent.RaiseOnServerFailureResponse(parent, e);
		}


		public virtual void OnRequestFailureResponse(System.Int32 statusCode, System.String reasonPhrase)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent(statusCode, reasonPhrase);
			parent.RaiseOnRequestFailureResponse(parent, e);
		}


		public virtual void OnRedirectionResponse(System.Int32 statusCode, System.String reasonPhrase, System.String contact)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent(statusCode, reasonPhrase, contact);
			parent.RaiseOnRedirectionResponse(parent, e);
		}


		public virtual void OnProvisionalResponse(System.Int32 statusCode, System.String reasonPhrase)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEvent(statusCode, reasonPhrase);
			parent.RaiseOnProvisionalResponse(parent, e);
		}


		/// <summary>
		/// A fresh EventArgs is created for each argument-less event, although it carries no data.
		/// </summary>
		public virtual void OnDisconnectCall()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnDisconnectCall(parent, e);
		}


		public virtual void OnIncomingCallRingingStop()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnIncomingCallRingingStop(parent, e);
		}


		public virtual void OnIncomingCallRingingStart()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnIncomingCallRingingStart(parent, e);
		}


		public virtual void OnIncomingCall(System.String displayName, System.String userName, System.String fromURI)
		{
			_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent e = new _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent(displayName, userName, fromURI);
			parent.RaiseOnIncomingCall(parent, e);
		}


		public virtual void OnConnecting()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnConnecting(parent, e);
		}


		public virtual void OnFailToConnect()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFailToConnect(parent, e);
		}


		public virtual void OnSuccessToRegister()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnSuccessToRegister(parent, e);
		}


		public virtual void OnFailToRegister()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFailToRegister(parent, e);
		}


		public virtual void OnSuccessToUnRegister()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnSuccessToUnRegister(parent, e);
		}


		/// <summary>
		/// Follows the same pattern as the other argument-less callbacks. It ends in
		/// RaiseOnFailToUnRegister, which does nothing when OnFailToUnRegister has no subscribers.
		/// </summary>
		public virtual void OnFailToUnRegister()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFailToUnRegister(parent, e);
		}

	}
}
