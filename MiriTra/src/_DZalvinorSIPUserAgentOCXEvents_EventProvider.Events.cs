/*
 * Routes subscriptions made through the _DZalvinorSIPUserAgentOCXEvents_Event interface to the
 * provider's own add and remove methods, and at finalization undoes the COM advises that built up
 * behind them. None of the sixteen event accessors holds state of its own. The connection point
 * and the list of sink helpers live in the provider's fields, and the finalizer reads them under a
 * lock on the instance. Because the events are explicit interface members, a caller reaches them
 * only through a reference typed as that interface, not through the provider class itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace MiriTra
{
	/// <summary>
	/// The part of the provider that joins it to _DZalvinorSIPUserAgentOCXEvents_Event: each event
	/// hands its add and remove to add_X and remove_X, and the finalizer drops every connection.
	/// </summary>
	internal sealed partial class _DZalvinorSIPUserAgentOCXEvents_EventProvider
	{
		/// <summary>
		/// Explicit interface implementation: the event has no backing field here. Both accessors
		/// pass the delegate straight on, so a null or duplicate handler is handled however
		/// add_OnSuccessToConnect and remove_OnSuccessToConnect handle it. Every event below
		/// follows the same pattern.
		/// </summary>
		event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnSuccessToConnect
		{
			add { this.add_OnSuccessToConnect(value); }
			remove { this.remove_OnSuccessToConnect(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnGeneralFailureResponse
		{
			add { this.add_OnGeneralFailureResponse(value); }
			remove { this.remove_OnGeneralFailureResponse(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnServerFailureResponse
		{
			add { this.add_OnServerFailureResponse(value); }
			remove { this.remove_OnServerFailureResponse(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnRequestFailureResponse
		{
			add { this.add_OnRequestFailureResponse(value); }
			remove { this.remove_OnRequestFailureResponse(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnRedirectionResponse
		{
			add { this.add_OnRedirectionResponse(value); }
			remove { this.remove_OnRedirectionResponse(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnProvisionalResponse
		{
			add { this.add_OnProvisionalResponse(value); }
			remove { this.remove_OnProvisionalResponse(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnDisconnectCall
		{
			add { this.add_OnDisconnectCall(value); }
			remove { this.remove_OnDisconnectCall(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnIncomingCallRingingStop
		{
			add { this.add_OnIncomingCallRingingStop(value); }
			remove { this.remove_OnIncomingCallRingingStop(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnIncomingCallRingingStart
		{
			add { this.add_OnIncomingCallRingingStart(value); }
			remove { this.remove_OnIncomingCallRingingStart(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnIncomingCall
		{
			add { this.add_OnIncomingCall(value); }
			remove { this.remove_OnIncomingCall(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnConnecting
		{
			add { this.add_OnConnecting(value); }
			remove { this.remove_OnConnecting(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnFailToConnect
		{
			add { this.add_OnFailToConnect(value); }
			remove { this.remove_OnFailToConnect(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnSuccessToRegister
		{
			add { this.add_OnSuccessToRegister(value); }
			remove { this.remove_OnSuccessToRegister(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnFailToRegister
		{
			add { this.add_OnFailToRegister(value); }
			remove { this.remove_OnFailToRegister(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnSuccessToUnRegister
		{
			add { this.add_OnSuccessToUnRegister(value); }
			remove { this.remove_OnSuccessToUnRegister(value); }
		}
		event _DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler _DZalvinorSIPUserAgentOCXEvents_Event.OnFailToUnRegister
		{
			add { this.add_OnFailToUnRegister(value); }
			remove { this.remove_OnFailToUnRegister(value); }
		}
		/// <summary>
		/// Unadvises every helper's cookie and releases the connection point, under the instance
		/// lock. It runs on the finalizer thread, or from Dispose, so no exception may escape.
		/// </summary>
		~_DZalvinorSIPUserAgentOCXEvents_EventProvider()
		{
			// Taking the monitor on this makes teardown wait for any other code holding the same
			// lock. That way the helper list is not walked while it is being changed.
			Monitor.Enter(this);
			try
			{
				// With no connection point there is nothing to unadvise or release. The return
				// sits inside try, so the finally block still runs and the monitor is exited.
				if (this.m_ConnectionPoint == null)
				{
					return;
				}
				foreach (_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers)
				{
					// Each helper's cookie identifies the Advise that connected its sink, and
					// Unadvise with that cookie stops the source calling that sink. If one
					// Unadvise throws, control jumps to the empty catch, so the remaining helpers
					// and the ReleaseComObject call below are not reached.
					this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
				}
				// This drops the runtime callable wrapper's reference to the COM connection point
				// once every helper has been unadvised.
				Marshal.ReleaseComObject(this.m_ConnectionPoint);
			}
			catch (Exception)
			{
			}
			finally
			{
				// This pairs with the Enter above on every path out of try: normal completion, the
				// early return, and a swallowed exception.
				Monitor.Exit(this);
			}
		}
	}
}
