/*
 * Connects .NET delegates to a COM object's connection-point events. Each handler added for an
 * event gets its own sink helper, which is registered with the COM source through Advise and kept
 * in a list together with the cookie Advise returns. The connection point is looked up only on the
 * first add, from the container given to the constructor, using the GUID of the event interface.
 * Removing a handler finds the first helper holding an equal delegate for that event and
 * unregisters it by its cookie. If that helper was the last one for any event, the connection
 * point is released and both fields are cleared, so a later add starts over. Every add and remove
 * method locks on the instance itself.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
namespace MiriTra
{
	internal sealed partial class _DZalvinorSIPUserAgentOCXEvents_EventProvider : _DZalvinorSIPUserAgentOCXEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor and read only by Init, which asks it for the connection
		/// point.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one helper for each successful add, in the order the adds happened, across all
		/// event kinds. It is null before the first add and again after the last remove. Its Count
		/// is what the remove methods use to decide whether to release the connection point.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// This field and the helper list are set together by Init and cleared together by the
		/// remove methods, so both are null or both are non-null. The add methods test this field
		/// and the remove methods test the list.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Reached only under the instance lock while no connection point is held. It asks the
		/// container for the connection point that matches the event interface and starts a new,
		/// empty helper list. Any earlier list was already set to null by the last remove, so
		/// replacing it drops no registrations.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pCP = null;
			// The GUID of the event interface tells the container which outgoing interface's
			// connection point to return.
			Guid eventInterfaceId = typeof(_DZalvinorSIPUserAgentOCXEvents).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out pCP);
			this.m_ConnectionPoint = pCP;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Connects on first use, then gives this handler its own helper and its own Advise
		/// registration. Three added handlers therefore mean three subscriptions and three cookies.
		/// The same delegate added twice gets two helpers and needs two removes.
		/// </summary>
		public void add_OnSuccessToConnect(_DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler eh)
		{
			// Locking on the instance serialises all add and remove calls on this provider, so the
			// on-demand Init and the list updates cannot interleave. Outside code that locks the
			// same instance will contend with these methods.
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				// Advise writes the registration cookie straight into the helper's field, and the
				// matching remove later passes that cookie to Unadvise. If Advise throws, the
				// helper is never listed, and the finally block still releases the lock.
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				// A null eh leaves the field null, and remove can then never match or unadvise that
				// helper.
				eventSinkHelper.m_OnSuccessToConnectDelegate = eh;
				// The helper is listed only after Advise has succeeded, so every listed helper is
				// paired with a cookie from a registration that went through.
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Scans the helpers in the order they were added, looking for the first whose
		/// success-to-connect field equals eh. Delegate equality compares target and method, so a
		/// newly created delegate for the same method on the same object still matches. Helpers
		/// registered for other events have a null field here and are skipped. If nothing matches,
		/// the method changes nothing.
		/// </summary>
		public void remove_OnSuccessToConnect(_DZalvinorSIPUserAgentOCXEvents_OnSuccessToConnectEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				// The list is null before any add and after the last remove, so in that state
				// there is nothing to unregister.
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				// Taken before removal. The loop breaks right after RemoveAt, so the shrinking
				// list is never read at a stale index. The test below still sees the size the list
				// had before removal.
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnSuccessToConnectDelegate != null && eventSinkHelper.m_OnSuccessToConnectDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						// A count of 1 means the removed helper was the only one left for any
						// event. A list holding just a connect helper becomes empty, and the
						// connection point is released. With a connect helper and an incoming-call
						// helper, count is 2 and the connection point stays, because the other
						// event still uses it.
						if (count == 1)
						{
							// Drops this wrapper's reference to the connection point. Setting both
							// fields to null afterwards makes the next add run Init again and
							// fetch a new connection point.
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Helpers are created per handler, not per event. After adding one general-failure handler
		/// and one success-to-connect handler, the list holds two helpers, each advised separately
		/// on the same connection point.
		/// </summary>
		public void add_OnGeneralFailureResponse(_DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnGeneralFailureResponseDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes at most one subscription per call. If the same general-failure handler was added
		/// twice, the first call unadvises the earlier helper and the second call unadvises the
		/// later one.
		/// </summary>
		public void remove_OnGeneralFailureResponse(_DZalvinorSIPUserAgentOCXEvents_OnGeneralFailureResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnGeneralFailureResponseDelegate != null && eventSinkHelper.m_OnGeneralFailureResponseDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						// The test uses the total number of helpers, not a count per event.
						// Removing the last general-failure handler while other events still have
						// handlers therefore keeps the connection point alive.
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// If an earlier last remove released the connection point, the null test sends this add
		/// through Init again, which looks up the connection point anew and starts an empty list.
		/// </summary>
		public void add_OnServerFailureResponse(_DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnServerFailureResponseDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The early return also covers a remove that comes after every handler is gone. An unknown
		/// handler just runs the loop to its end without effect.
		/// </summary>
		public void remove_OnServerFailureResponse(_DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnServerFailureResponseDelegate != null && eventSinkHelper.m_OnServerFailureResponseDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// A null handler is still advised and listed like any other, so it takes up a registration
		/// and counts toward the list size.
		/// </summary>
		public void add_OnRequestFailureResponse(_DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnRequestFailureResponseDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Example: with helpers A, B and C where B holds this handler, the loop reaches index 1
		/// and removes B, so C shifts to index 1. It then unadvises B's cookie and breaks. Count
		/// was 3, so the connection point is kept.
		/// </summary>
		public void remove_OnRequestFailureResponse(_DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnRequestFailureResponseDelegate != null && eventSinkHelper.m_OnRequestFailureResponseDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The lock is taken before the null test. Without it, two threads adding at once could
		/// both run Init, and the second call would overwrite the first call's connection point and
		/// list.
		/// </summary>
		public void add_OnRedirectionResponse(_DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnRedirectionResponseDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unadvise takes only the cookie saved by the matching add; the helper object itself is
		/// not handed back to the connection point.
		/// </summary>
		public void remove_OnRedirectionResponse(_DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnRedirectionResponseDelegate != null && eventSinkHelper.m_OnRedirectionResponseDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Init is reached only while m_ConnectionPoint is null. Once it has set that field, later
		/// adds skip it until a last remove clears the field again.
		/// </summary>
		public void add_OnProvisionalResponse(_DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnProvisionalResponseDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Breaking after the first match leaves any later helpers with an equal
		/// provisional-response delegate still subscribed.
		/// </summary>
		public void remove_OnProvisionalResponse(_DZalvinorSIPUserAgentOCXEvents_OnProvisionalResponseEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnProvisionalResponseDelegate != null && eventSinkHelper.m_OnProvisionalResponseDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Nothing here checks whether eh is already subscribed. Duplicates are accepted, and each
		/// one counts toward the list size that the remove methods test.
		/// </summary>
		public void add_OnDisconnectCall(_DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnDisconnectCallDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Release happens only on the call that empties the list. After adding a disconnect
		/// handler and a connecting handler, removing the disconnect handler sees count 2 and keeps
		/// the connection point. Removing the connecting handler afterwards sees count 1 and
		/// releases it.
		/// </summary>
		public void remove_OnDisconnectCall(_DZalvinorSIPUserAgentOCXEvents_OnDisconnectCallEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnDisconnectCallDelegate != null && eventSinkHelper.m_OnDisconnectCallDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The finally block exits the monitor even when Init or Advise throws, so a failing COM
		/// call does not leave the provider locked.
		/// </summary>
		public void add_OnIncomingCallRingingStop(_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnIncomingCallRingingStopDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// After this clears the connection point and the list, both fields are null again, the
		/// same state as right after construction.
		/// </summary>
		public void remove_OnIncomingCallRingingStop(_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStopEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnIncomingCallRingingStopDelegate != null && eventSinkHelper.m_OnIncomingCallRingingStopDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Each handler gets a new helper that no other handler shares, so unadvising one cookie
		/// leaves every other handler's subscription in place.
		/// </summary>
		public void add_OnIncomingCallRingingStart(_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnIncomingCallRingingStartDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The list is an untyped ArrayList, so reading by index needs the explicit cast back to
		/// the helper type.
		/// </summary>
		public void remove_OnIncomingCallRingingStart(_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallRingingStartEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnIncomingCallRingingStartDelegate != null && eventSinkHelper.m_OnIncomingCallRingingStartDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Adding the first incoming-call handler on a fresh provider: the connection point is
		/// null, so Init runs, Advise returns a cookie, and the list grows from empty to one
		/// helper.
		/// </summary>
		public void add_OnIncomingCall(_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnIncomingCallDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes take the same lock as adds, so a remove never sees a helper that a concurrent
		/// add has advised but not yet given its delegate.
		/// </summary>
		public void remove_OnIncomingCall(_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnIncomingCallDelegate != null && eventSinkHelper.m_OnIncomingCallDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The add methods differ only in which of the helper's delegate fields they fill. A change
		/// to how subscriptions are made has to be applied to each of them, and to the matching
		/// removes.
		/// </summary>
		public void add_OnConnecting(_DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnConnectingDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removing with a handler that was never added does nothing and raises no error.
		/// </summary>
		public void remove_OnConnecting(_DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnConnectingDelegate != null && eventSinkHelper.m_OnConnectingDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Advise hands the helper to the COM source, which keeps its reference until the matching
		/// Unadvise with this helper's cookie.
		/// </summary>
		public void add_OnFailToConnect(_DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnFailToConnectDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Example with count 1 and no match: the loop checks the single helper, finds its
		/// fail-to-connect field null or unequal, and exits. The connection point is kept, because
		/// the release code runs only after a match.
		/// </summary>
		public void remove_OnFailToConnect(_DZalvinorSIPUserAgentOCXEvents_OnFailToConnectEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnFailToConnectDelegate != null && eventSinkHelper.m_OnFailToConnectDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The helper listed here carries only the success-to-register delegate; its other delegate
		/// fields stay unset.
		/// </summary>
		public void add_OnSuccessToRegister(_DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnSuccessToRegisterDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Duplicate handlers are removed one per call, oldest first, because the scan starts at
		/// index 0.
		/// </summary>
		public void remove_OnSuccessToRegister(_DZalvinorSIPUserAgentOCXEvents_OnSuccessToRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnSuccessToRegisterDelegate != null && eventSinkHelper.m_OnSuccessToRegisterDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The cookie and the delegate both live on the helper, so the helper is the only record
		/// tying this handler to its registration.
		/// </summary>
		public void add_OnFailToRegister(_DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnFailToRegisterDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The registration is unadvised right after the helper leaves the list, while the lock is
		/// still held, so no other add or remove can run in between.
		/// </summary>
		public void remove_OnFailToRegister(_DZalvinorSIPUserAgentOCXEvents_OnFailToRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnFailToRegisterDelegate != null && eventSinkHelper.m_OnFailToRegisterDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The list grows by exactly one per successful call, which keeps its Count equal to the
		/// number of live registrations.
		/// </summary>
		public void add_OnSuccessToUnRegister(_DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnSuccessToUnRegisterDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Only helpers whose success-to-unregister field is set can match. That field is set only
		/// by the add method above, so it is the only source of matches.
		/// </summary>
		public void remove_OnSuccessToUnRegister(_DZalvinorSIPUserAgentOCXEvents_OnSuccessToUnRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnSuccessToUnRegisterDelegate != null && eventSinkHelper.m_OnSuccessToUnRegisterDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Like every add method, this one reuses the connection point already held and only calls
		/// Init when none is held.
		/// </summary>
		public void add_OnFailToUnRegister(_DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = new _DZalvinorSIPUserAgentOCXEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
				eventSinkHelper.m_OnFailToUnRegisterDelegate = eh;
				this.m_aEventSinkHelpers.Add(eventSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// After this removes the final helper of any kind, the provider holds no COM connection
		/// point until another handler is added.
		/// </summary>
		public void remove_OnFailToUnRegister(_DZalvinorSIPUserAgentOCXEvents_OnFailToUnRegisterEventHandler eh)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_DZalvinorSIPUserAgentOCXEvents_SinkHelper eventSinkHelper = (_DZalvinorSIPUserAgentOCXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
					if (eventSinkHelper.m_OnFailToUnRegisterDelegate != null && eventSinkHelper.m_OnFailToUnRegisterDelegate.Equals(eh))
					{
						this.m_aEventSinkHelpers.RemoveAt(index);
						this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Only stores the container; no COM call happens until the first add. The cast throws
		/// InvalidCastException when the object does not implement the container interface. A null
		/// container passes the cast and fails only when Init uses it.
		/// </summary>
		public _DZalvinorSIPUserAgentOCXEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}
		/// <summary>
		/// Invokes the non-public instance Finalize found by reflection, then calls
		/// GC.SuppressFinalize so the collector does not finalize this object again.
		/// </summary>
		public void Dispose()
		{
			this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
