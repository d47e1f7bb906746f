/*
 * Declares the dispatch event interface a COM control raises into .NET, plus one delegate type per
 * event so managed code can subscribe with ordinary C# events. Each interface method is matched to
 * the control's event by its DispId, not by its name or its position. Each delegate repeats the
 * parameter list of the method it mirrors, so the two must change together. The interface is
 * imported, not implemented here, and holds no state.
 */
namespace MiriTra {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// As an imported IDispatch-only interface, the control reaches these methods through Invoke
    /// with the DispId below. The connection point is looked up by this Guid, so it must equal the
    /// control's event interface id.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("26C6929B-977A-41DC-A284-9417702E622B")]
    public interface _DZalvinorSIPUserAgentOCXEvents {
        /// <summary>
        /// Dispatch ids 1 to 16 follow the control's own numbering. Renumbering or swapping one
        /// would deliver a different event to this method.
        /// </summary>
        [DispId(1)]
        void OnFailToUnRegister();
        
        [DispId(2)]
        void OnSuccessToUnRegister();
        
        [DispId(3)]
        void OnFailToRegister();
        
        [DispId(4)]
        void OnSuccessToRegister();
        
        [DispId(5)]
        void OnFailToConnect();
        
        [DispId(6)]
        void OnConnecting();
        
        /// <summary>
        /// Each BStr argument is marshaled into a new managed string, and all three values are
        /// passed on as the control sends them.
        /// </summary>
        [DispId(7)]
        void OnIncomingCall([MarshalAs(UnmanagedType.BStr)] string DisplayName, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string FromURI);
        
        [DispId(8)]
        void OnIncomingCallRingingStart();
        
        [DispId(9)]
        void OnIncomingCallRingingStop();
        
        [DispId(10)]
        void OnDisconnectCall();
        
        /// <summary>
        /// Methods 11 to 15 all begin with an integer status code and a reason phrase, and 12 adds
        /// a contact string after them.
        /// </summary>
        [DispId(11)]
        void OnProvisionalResponse(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
        
        [DispId(12)]
        void OnRedirectionResponse(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase, [MarshalAs(UnmanagedType.BStr)] string Contact);
        
        [DispId(13)]
        void OnRequestFailureResponse(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
        
        [DispId(14)]
        void OnServerFailureResponse(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
        
        [DispId(15)]
        void OnGeneralFailureResponse(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
        
        [DispId(16)]
        void OnSuccessToConnect(int TxCodecNo);
    }
    
    /// <summary>
    /// ComVisible false keeps these delegates out of any exported type library, so only managed
    /// subscribers use them.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler([MarshalAs(UnmanagedType.BStr)] string DisplayName, [MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string FromURI);
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase, [MarshalAs(UnmanagedType.BStr)] string Contact);
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler(int StatusCode, [MarshalAs(UnmanagedType.BStr)] string ReasonPhrase);
    
    /// <summary>
    /// The codec number is handed on as the control sends it, and its meaning is not defined here.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler(int TxCodecNo);
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler();
}
