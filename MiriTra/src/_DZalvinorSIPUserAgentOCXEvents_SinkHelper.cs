/*
 * Receives callbacks through the _DZalvinorSIPUserAgentOCXEvents interface and passes each one on
 * to a public delegate field with the same name. A new instance starts with every delegate null
 * and a cookie of zero. Code in the same assembly then creates the sink and assigns whichever
 * delegates it cares about. When a callback arrives, the matching method checks only its own field
 * and, if it is set, passes the arguments through unchanged. If the field is unset, the callback
 * does nothing, so each event type is handled on its own.
 */
using System.Runtime.InteropServices;

namespace MiriTra {
	/// <summary>
	/// ClassInterfaceType.None tells COM interop to generate no class interface. COM callers
	/// therefore reach this object only through the interfaces it implements, here the events
	/// interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DZalvinorSIPUserAgentOCXEvents_SinkHelper : _DZalvinorSIPUserAgentOCXEvents {
		/// <summary>
		/// Each m_...Delegate field is public and is assigned directly by the code that owns this
		/// sink. A multicast delegate stored here calls all of its targets in order when the event
		/// fires.
		/// </summary>
		public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler m_OnSuccessToConnectDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler m_OnGeneralFailureResponseDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler m_OnServerFailureResponseDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler m_OnRequestFailureResponseDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler m_OnRedirectionResponseDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler m_OnProvisionalResponseDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler m_OnDisconnectCallDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler m_OnIncomingCallRingingStopDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler m_OnIncomingCallRingingStartDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler m_OnIncomingCallDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler m_OnConnectingDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler m_OnFailToConnectDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler m_OnSuccessToRegisterDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler m_OnFailToRegisterDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler m_OnSuccessToUnRegisterDelegate;

		public _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler m_OnFailToUnRegisterDelegate;

		/// <summary>
		/// The constructor sets this to 0, and no method in this class reads or changes it, so any
		/// other value must be stored from outside.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// txCodecNo is forwarded exactly as received, with no range check at this level.
		/// </summary>
		public void OnSuccessToConnect(int txCodecNo) {
			if ((this.m_OnSuccessToConnectDelegate != null)) {
				this.m_OnSuccessToConnectDelegate(txCodecNo);
				return;
			}
		}

		/// <summary>
		/// statusCode and reasonPhrase pass straight through. A null reasonPhrase reaches the
		/// handler as null, and an exception thrown by the handler propagates back out of this
		/// method.
		/// </summary>
		public void OnGeneralFailureResponse(int statusCode, string reasonPhrase) {
			if ((this.m_OnGeneralFailureResponseDelegate != null)) {
				this.m_OnGeneralFailureResponseDelegate(statusCode, reasonPhrase);
				return;
			}
		}

		public void OnServerFailureResponse(int statusCode, string reasonPhrase) {
			if ((this.m_OnServerFailureResponseDelegate != null)) {
				this.m_OnServerFailureResponseDelegate(statusCode, reasonPhrase);
				return;
			}
		}

		public void OnRequestFailureResponse(int statusCode, string reasonPhrase) {
			if ((this.m_OnRequestFailureResponseDelegate != null)) {
				this.m_OnRequestFailureResponseDelegate(statusCode, reasonPhrase);
				return;
			}
		}

		/// <summary>
		/// Unlike the other response callbacks, this one also carries contact, which is forwarded
		/// as the third argument in the same order.
		/// </summary>
		public void OnRedirectionResponse(int statusCode, string reasonPhrase, string contact) {
			if ((this.m_OnRedirectionResponseDelegate != null)) {
				this.m_OnRedirectionResponseDelegate(statusCode, reasonPhrase, contact);
				return;
			}
		}

		public void OnProvisionalResponse(int statusCode, string reasonPhrase) {
			if ((this.m_OnProvisionalResponseDelegate != null)) {
				this.m_OnProvisionalResponseDelegate(statusCode, reasonPhrase);
				return;
			}
		}

		/// <summary>
		/// From here on the callbacks take no arguments but follow the same pattern: invoke the
		/// field if it is set, otherwise return without effect.
		/// </summary>
		public void OnDisconnectCall() {
			if ((this.m_OnDisconnectCallDelegate != null)) {
				this.m_OnDisconnectCallDelegate();
				return;
			}
		}

		public void OnIncomingCallRingingStop() {
			if ((this.m_OnIncomingCallRingingStopDelegate != null)) {
				this.m_OnIncomingCallRingingStopDelegate();
				return;
			}
		}

		public void OnIncomingCallRingingStart() {
			if ((this.m_OnIncomingCallRingingStartDelegate != null)) {
				this.m_OnIncomingCallRingingStartDelegate();
				return;
			}
		}

		/// <summary>
		/// The three strings are handed over in the order received: displayName, userName, fromURI.
		/// </summary>
		public void OnIncomingCall(string displayName, string userName, string fromURI) {
			if ((this.m_OnIncomingCallDelegate != null)) {
				this.m_OnIncomingCallDelegate(displayName, userName, fromURI);
				return;
			}
		}

		public void OnConnecting() {
			if ((this.m_OnConnectingDelegate != null)) {
				this.m_OnConnectingDelegate();
				return;
			}
		}

		public void OnFailToConnect() {
			if ((this.m_OnFailToConnectDelegate != null)) {
				this.m_OnFailToConnectDelegate();
				return;
			}
		}

		public void OnSuccessToRegister() {
			if ((this.m_OnSuccessToRegisterDelegate != null)) {
				this.m_OnSuccessToRegisterDelegate();
				return;
			}
		}

		public void OnFailToRegister() {
			if ((this.m_OnFailToRegisterDelegate != null)) {
				this.m_OnFailToRegisterDelegate();
				return;
			}
		}

		public void OnSuccessToUnRegister() {
			if ((this.m_OnSuccessToUnRegisterDelegate != null)) {
				this.m_OnSuccessToUnRegisterDelegate();
				return;
			}
		}

		public void OnFailToUnRegister() {
			if ((this.m_OnFailToUnRegisterDelegate != null)) {
				this.m_OnFailToUnRegisterDelegate();
				return;
			}
		}

		/// <summary>
		/// Because the constructor is internal, only code in this assembly can create a sink. The
		/// explicit null and zero assignments match the defaults the fields would already have.
		/// </summary>
		internal _DZalvinorSIPUserAgentOCXEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnSuccessToConnectDelegate = null;
			this.m_OnGeneralFailureResponseDelegate = null;
			this.m_OnServerFailureResponseDelegate = null;
			this.m_OnRequestFailureResponseDelegate = null;
			this.m_OnRedirectionResponseDelegate = null;
			this.m_OnProvisionalResponseDelegate = null;
			this.m_OnDisconnectCallDelegate = null;
			this.m_OnIncomingCallRingingStopDelegate = null;
			this.m_OnIncomingCallRingingStartDelegate = null;
			this.m_OnIncomingCallDelegate = null;
			this.m_OnConnectingDelegate = null;
			this.m_OnFailToConnectDelegate = null;
			this.m_OnSuccessToRegisterDelegate = null;
			this.m_OnFailToRegisterDelegate = null;
			this.m_OnSuccessToUnRegisterDelegate = null;
			this.m_OnFailToUnRegisterDelegate = null;
		}
	}
}
