/*
 * Declares the managed view of a COM ActiveX control whose methods take SIP URIs, proxy names, RTP
 * addresses and wave file names, so C# code can create it, call its 40 dispatch methods and
 * subscribe to its 16 events. Writing new ZalvinorSIPUserAgentOCX() goes through CoClassAttribute
 * to COM activation of ZalvinorSIPUserAgentOCXClass. The resulting object implements the dispatch
 * interface, the empty coclass interface and the event interface. Each method call leaves managed
 * code through IDispatch::Invoke, keyed by DispId. No member here has a managed body, so all
 * behavior, state and any needed call order live inside the control.
 */
namespace MiriTra
{
    /// <summary>
    /// This interface carries the same GUID as _DZalvinorSIPUserAgentOCX and adds no members.
    /// CoClassAttribute lets code write "new ZalvinorSIPUserAgentOCX()" and have the runtime create
    /// ZalvinorSIPUserAgentOCXClass. Keep the GUID and CoClass target in step with that class, or
    /// creation through the interface fails.
    /// </summary>
    [System.Runtime.InteropServices.CoClassAttribute(typeof(ZalvinorSIPUserAgentOCXClass))]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4A2C16D4-81B6-4FEF-BA8E-23DD2E0377E3")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ZalvinorSIPUserAgentOCX : _DZalvinorSIPUserAgentOCX
    {
    }


    /// <summary>
    /// This is a pure dispatch interface. Each call goes through IDispatch::Invoke and is matched
    /// by its DispId, not by its place in the interface. Every DispId here must equal the one the
    /// control's type library gives that member, and must match the one on the same method in
    /// ZalvinorSIPUserAgentOCXClass. A wrong number calls a different member or fails at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4A2C16D4-81B6-4FEF-BA8E-23DD2E0377E3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DZalvinorSIPUserAgentOCX
    {
        /// <summary>
        /// UnInitialize returns nothing, so the caller gets no success flag at all. Only a failure
        /// of the dispatch call itself, such as a DispId the control does not know, comes back, and
        /// it arrives as an exception from the runtime rather than as a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void UnInitialize();
        /// <summary>
        /// Connect sends three arguments in one Invoke. IDispatch stores arguments in reverse
        /// order, so RTPPort fills the first slot and ToURI the last, and the runtime does that
        /// packing. For example, Connect(uri, ip, 4000) passes two BSTR VARIANTs and one VT_I4
        /// holding 4000. A null string becomes a null BSTR, and the wrapper makes no check of its
        /// own. The bool result is read back from the returned VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool Connect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToURI, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RTPIP, int RTPPort);
        /// <summary>
        /// Disconnect takes no arguments, so its argument list is empty. A false result is an
        /// ordinary value from the control and does not throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool Disconnect();
        /// <summary>
        /// AcceptCall takes the same RTPIP and RTPPort pair as the last two parameters of Connect,
        /// in the same order and with the same marshaling. Arguments are matched by position within
        /// the call, so swapping them here would reach the control in the wrong slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool AcceptCall([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RTPIP, int RTPPort);
        /// <summary>
        /// Like Disconnect, RejectCall sends no arguments and reports its outcome only through the
        /// returned bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool RejectCall();
        /// <summary>
        /// Expire is passed through unchanged as a signed 32-bit value. No range is applied on the
        /// managed side, so zero or a negative number reaches the control exactly as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool RegisterToProxy(int Expire);
        /// <summary>
        /// UnRegisterToProxy is a separate DispId, 7, not RegisterToProxy with a special Expire
        /// value, so it takes no argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool UnRegisterToProxy();
        /// <summary>
        /// The two all-codec calls at DispIds 8 and 9 return void, while the single-codec calls at
        /// 37 and 38 return bool. Only the per-codec form lets the caller see a result from the
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void DeselectAllVoiceCodec();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void SelectAllVoiceCodec();
        /// <summary>
        /// The int comes back as the method's return VARIANT, not as the HRESULT of Invoke.
        /// Whatever value it holds raises no exception, so callers have to read it and act on it
        /// themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int GetZalvinorObjectError();
        /// <summary>
        /// The control returns a BSTR, which the runtime copies into a new managed string before
        /// freeing the native one, so the caller holds an ordinary string with nothing to release.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMyIP();
        /// <summary>
        /// Digit is a string, not a char, so an empty string or several characters can be passed,
        /// and any check is left to the control. Duration is sent as given, with no unit or range
        /// applied here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        bool DigitDTMF([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digit, int Duration);
        /// <summary>
        /// The bool argument travels as a VARIANT_BOOL, where true is -1 and false is 0. The
        /// runtime does that conversion both ways, so managed callers pass and receive ordinary
        /// true or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        bool MuteMic(bool Mute);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        bool MuteSpk(bool Mute);
        /// <summary>
        /// GetMicVolume and SetMicVolume carry the level as a plain int in both directions. Nothing
        /// is clamped here, so SetMicVolume(-5), for example, reaches the control unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        int GetMicVolume();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool SetMicVolume(int Volume);
        /// <summary>
        /// The speaker pair at 17 and 18 mirrors the microphone pair at 15 and 16 with identical
        /// signatures. Swapping these DispIds would route a speaker call to the microphone member
        /// with no error, because the argument types match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        int GetSpkVolume();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool SetSpkVolume(int Volume);
        /// <summary>
        /// EnableMicBoost and DisableMicBoost each take no argument. IsMicBoostEnable at 21 is the
        /// only member that reads the boost state back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool EnableMicBoost();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool DisableMicBoost();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool IsMicBoostEnable();
        /// <summary>
        /// Echo and noise cancellation has only enable and disable members at 22 and 23, with no
        /// query member in this interface. A caller that needs the current state has to keep track
        /// of what it last set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        bool EnableEchoNoiseCancellation();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool DisableEchoNoiseCancellation();
        /// <summary>
        /// The recording members sit at 24 through 27. Only SaveRecordingToWaveFile takes an
        /// argument, and it passes FileName as a BSTR exactly as given, with no path check on the
        /// managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        bool StartRecording();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        bool StopRecording();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        bool ResetRecording();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        bool SaveRecordingToWaveFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// PlayWaveOpen is the only playback member that takes a file name. None of the PlayWave
        /// members at 29 to 34 names a file, so none of them says which file it works on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        bool PlayWaveOpen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Seconds is sent as a signed int with no check, so a negative value, or one larger than
        /// any total time, reaches the control unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        bool PlayWaveSkipTo(int Seconds);
        /// <summary>
        /// PlayWaveTotalTime, like PlayWavePosition at 34, returns an int in the return VARIANT,
        /// and any value it holds raises no exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int PlayWaveTotalTime();
        /// <summary>
        /// PlayWavePause, PlayWaveStart and PlayWaveStop hold the consecutive DispIds 31 to 33. All
        /// three take no arguments and return bool, so a DispId mix-up among them compiles and runs
        /// but drives the wrong action.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        bool PlayWavePause();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        bool PlayWaveStart();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        bool PlayWaveStop();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        int PlayWavePosition();
        /// <summary>
        /// EnableDonotDisturb and DisableDonotDisturb return void, so neither call reports whether
        /// the control changed anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void EnableDonotDisturb();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void DisableDonotDisturb();
        /// <summary>
        /// CodecNo is a plain int sent unchanged. The control decides which numbers are valid, and
        /// the returned bool is what the caller gets back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        bool DeselectVoiceCodec(int CodecNo);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        bool SelectVoiceCodec(int CodecNo);
        /// <summary>
        /// Initialize has the widest signature: three ints followed by five strings, in that order.
        /// Each string becomes its own BSTR for the call. All five strings share one type, so
        /// swapping two of them compiles and marshals with no error but hands the control the wrong
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        bool Initialize(int ListenPort, int InputDeviceId, int OutputDeviceId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromURI, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SIPOutBoundProxy, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SIPProxy, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LoginId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LoginPwd);
        /// <summary>
        /// SetLicenceKey, at 40, has the highest DispId. The key travels as a BSTR, and only its
        /// bool result comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        bool SetLicenceKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LicenceKey);
    }

    /// <summary>
    /// This interface is the managed event view. Its GUID differs from the dispatch events
    /// interface, so changing either one does not update the other. ComEventInterface names the
    /// provider that the runtime's COM wrapper creates over the control to add and remove handlers.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_DZalvinorSIPUserAgentOCXEvents), typeof(_DZalvinorSIPUserAgentOCXEvents_EventProvider))]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("40655D76-CDC7-4E7D-B75D-A27C5C251681")]
    public interface _DZalvinorSIPUserAgentOCXEvents_Event
    {
        /// <summary>
        /// The delegate types fix each handler's signature. Subscribing goes to the provider named
        /// in ComEventInterface, which connects a sink to the control's connection point for the
        /// source interface. None of these events carries a DispId; event dispatch numbers belong
        /// to _DZalvinorSIPUserAgentOCXEvents.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect;
        event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse;
        event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse;
        event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse;
        event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse;
        event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse;
        event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler OnDisconnectCall;
        event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler OnIncomingCallRingingStop;
        event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler OnIncomingCallRingingStart;
        event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall;
        event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler OnConnecting;
        event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler OnFailToConnect;
        /// <summary>
        /// The register outcome events are separate from the bool that RegisterToProxy returns.
        /// That bool comes back when the call returns, while these events arrive only when the
        /// control raises them.
        /// </summary>
        event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler OnSuccessToRegister;
        event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler OnFailToRegister;
        event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler OnSuccessToUnRegister;
        event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler OnFailToUnRegister;
    }
    
    
    /// <summary>
    /// Creating this class, directly or through the ZalvinorSIPUserAgentOCX interface, asks COM for
    /// the CLSID in its Guid. If nothing is registered under that CLSID, construction throws
    /// instead of returning an object. ComSourceInterfaces names the event source by its full type
    /// name, in a null-separated list ending in a double null. Renaming the namespace or the events
    /// interface therefore breaks event wiring even though the code still compiles.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MiriTra._DZalvinorSIPUserAgentOCXEvents\0\0")]
    [System.Runtime.InteropServices.Guid("39B816BE-816F-415B-9BFA-D96368FCAF40")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class ZalvinorSIPUserAgentOCXClass : _DZalvinorSIPUserAgentOCX, ZalvinorSIPUserAgentOCX, _DZalvinorSIPUserAgentOCXEvents_Event
    {
        /// <summary>
        /// Every method in this class is extern and has no body, and the runtime forwards each call
        /// to the wrapped control. Calls made on the class object and calls made through either
        /// interface land on these same members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void UnInitialize();
        /// <summary>
        /// This must stay DispId 2, the same as _DZalvinorSIPUserAgentOCX.Connect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool Connect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToURI, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RTPIP, int RTPPort);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern bool Disconnect();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern bool AcceptCall([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RTPIP, int RTPPort);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool RejectCall();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern bool RegisterToProxy(int Expire);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern bool UnRegisterToProxy();
        /// <summary>
        /// The class keeps the void return types of DispIds 8 and 9. Giving either a bool here but
        /// not in the interface would leave the interface member unimplemented and fail the build.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void DeselectAllVoiceCodec();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SelectAllVoiceCodec();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int GetZalvinorObjectError();
        /// <summary>
        /// This return MarshalAs repeats the interface's, so the string comes back through the same
        /// BSTR conversion whichever way the call is made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetMyIP();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool DigitDTMF([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Digit, int Duration);
        /// <summary>
        /// MuteMic and MuteSpk share the signature bool(bool), so the compiler cannot catch a
        /// DispId swap between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern bool MuteMic(bool Mute);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool MuteSpk(bool Mute);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern int GetMicVolume();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern bool SetMicVolume(int Volume);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern int GetSpkVolume();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern bool SetSpkVolume(int Volume);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern bool EnableMicBoost();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern bool DisableMicBoost();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern bool IsMicBoostEnable();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern bool EnableEchoNoiseCancellation();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern bool DisableEchoNoiseCancellation();
        /// <summary>
        /// The class lists its members in the same order as the interface, but source order has no
        /// effect on dispatch, which uses only the DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern bool StartRecording();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern bool StopRecording();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern bool ResetRecording();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern bool SaveRecordingToWaveFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The FileName MarshalAs attributes here mirror the interface's. A difference in MarshalAs
        /// alone still compiles and changes only how that one call path marshals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern bool PlayWaveOpen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern bool PlayWaveSkipTo(int Seconds);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int PlayWaveTotalTime();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern bool PlayWavePause();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern bool PlayWaveStart();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern bool PlayWaveStop();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern int PlayWavePosition();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void EnableDonotDisturb();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void DisableDonotDisturb();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern bool DeselectVoiceCodec(int CodecNo);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern bool SelectVoiceCodec(int CodecNo);
        /// <summary>
        /// The eight parameters must keep the interface's types and order. A type or order change
        /// in one place alone leaves the interface member unimplemented and fails the build, while
        /// a MarshalAs change alone compiles silently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern bool Initialize(int ListenPort, int InputDeviceId, int OutputDeviceId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromURI, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SIPOutBoundProxy, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SIPProxy, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LoginId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LoginPwd);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern bool SetLicenceKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LicenceKey);
        /// <summary>
        /// These extern events have no accessors in C#. Subscribing on the class goes through
        /// _DZalvinorSIPUserAgentOCXEvents_Event and its ComEventInterface provider, which is why
        /// the class lists that interface among its bases.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler OnSuccessToConnect;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler OnGeneralFailureResponse;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler OnServerFailureResponse;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler OnRequestFailureResponse;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler OnRedirectionResponse;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler OnProvisionalResponse;
        /// <summary>
        /// OnDisconnectCall, like each event here, implements the interface event with the same
        /// name and delegate type. C# pairs them by name, not by position in the list.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler OnDisconnectCall;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler OnIncomingCallRingingStop;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler OnIncomingCallRingingStart;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler OnIncomingCall;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler OnConnecting;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler OnFailToConnect;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler OnSuccessToRegister;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler OnFailToRegister;
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler OnSuccessToUnRegister;
        /// <summary>
        /// OnFailToUnRegister closes the sixteen events, which appear in the same order as in
        /// _DZalvinorSIPUserAgentOCXEvents_Event. A renamed or retyped event here no longer
        /// implements its interface counterpart and fails the build.
        /// </summary>
        public virtual extern event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler OnFailToUnRegister;
    }
}
