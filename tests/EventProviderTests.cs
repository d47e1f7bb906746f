/*
 * Adds and removes OnConnecting handlers straight on the control's event interface, which it gets
 * from GetOcx, and checks after each call which of them ran. Each Connect waits until the
 * wrapper's counter has risen by one, so the two direct counters can then be compared exactly.
 */
using AxMiriTra;
using Xunit;

namespace MiriTra.Tests
{
	// Handlers added on _DZalvinorSIPUserAgentOCXEvents_Event, as a program without the wrapper adds them;
	// the wrapper's own OnConnecting handler shows that an event has been handed out.
	public class EventProviderTests
	{
		[Fact]
		public void HandlersAddedOnTheEventInterfaceGetTheControlsEvents()
		{
			AxZalvinorSIPUserAgentOCX control = new AxZalvinorSIPUserAgentOCX();
			int first = 0, second = 0, raised = 0;
			control.OnConnecting += (sender, e) => raised++;
			_DZalvinorSIPUserAgentOCXEvents_OnConnectingEventHandler firstHandler = () => first++, secondHandler = () => second++;
			using (new Host(control))
			{
				_DZalvinorSIPUserAgentOCXEvents_Event events = (_DZalvinorSIPUserAgentOCXEvents_Event)control.GetOcx();
				void Connect()
				{
					// ListenPort 0 lets the system pick a free UDP port for each Initialize.
					Assert.True(control.Initialize(0, 0, 0, "sip:alice@127.0.0.1", "", "", "alice", "secret"));
					Assert.True(control.Connect("sip:bob@127.0.0.1:9", "127.0.0.1", 40000));
					// The target is fixed before the wait, so the wait ends after exactly one more
					// OnConnecting, the one from this call.
					int expected = raised + 1;
					Host.WaitFor(() => raised == expected);
				}

				events.OnConnecting += firstHandler;
				events.OnConnecting += secondHandler;
				Connect();
				Assert.Equal(new[] { 1, 1 }, new[] { first, second });

				events.OnConnecting -= firstHandler;
				Connect();
				Assert.Equal(new[] { 1, 2 }, new[] { first, second });

				// This removes the last handler. Adding one back afterwards must connect it again,
				// so the final call counts only for the first handler.
				events.OnConnecting -= secondHandler;
				Connect();
				Assert.Equal(new[] { 1, 2 }, new[] { first, second });

				events.OnConnecting += firstHandler;
				Connect();
				Assert.Equal(new[] { 2, 2 }, new[] { first, second });
			}
		}
	}
}
