using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using AxMiriTra;
using Xunit;

// Later test classes share UDP ports and the SIP proxy: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiriTra.Tests
{
	// Hosts controls on a shown Form, as a program does, and pumps its messages while a test waits.
	internal sealed class Host : IDisposable
	{
		private readonly Form form = new Form();

		internal Host(params AxZalvinorSIPUserAgentOCX[] controls)
		{
			form.Controls.AddRange(controls);
			form.Show();
		}

		// Pumps the form's messages until done() holds; the controls' events arrive through them.
		internal static void WaitFor(Func<bool> done, Func<string> what = null)
		{
			const int seconds = 10;
			DateTime until = DateTime.UtcNow.AddSeconds(seconds);
			while (!done())
			{
				if (DateTime.UtcNow > until)
					throw new TimeoutException((what == null ? "the awaited event" : what()) + " did not come");
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		// A control whose every event is written to log as "name Event arguments".
		internal static AxZalvinorSIPUserAgentOCX Watched(string name, List<string> log)
		{
			AxZalvinorSIPUserAgentOCX control = new AxZalvinorSIPUserAgentOCX();
			Action<string> add = entry => log.Add(name + " " + entry);
			control.OnSuccessToRegister += (s, e) => add("OnSuccessToRegister");
			control.OnFailToRegister += (s, e) => add("OnFailToRegister");
			control.OnSuccessToUnRegister += (s, e) => add("OnSuccessToUnRegister");
			control.OnFailToUnRegister += (s, e) => add("OnFailToUnRegister");
			control.OnConnecting += (s, e) => add("OnConnecting");
			control.OnFailToConnect += (s, e) => add("OnFailToConnect");
			control.OnSuccessToConnect += (s, e) => add("OnSuccessToConnect " + e.txCodecNo);
			control.OnProvisionalResponse += (s, e) => add("OnProvisionalResponse " + e.statusCode + " " + e.reasonPhrase);
			control.OnRedirectionResponse += (s, e) => add("OnRedirectionResponse " + e.statusCode + " " + e.reasonPhrase + " " + e.contact);
			control.OnRequestFailureResponse += (s, e) => add("OnRequestFailureResponse " + e.statusCode + " " + e.reasonPhrase);
			control.OnServerFailureResponse += (s, e) => add("OnServerFailureResponse " + e.statusCode + " " + e.reasonPhrase);
			control.OnGeneralFailureResponse += (s, e) => add("OnGeneralFailureResponse " + e.statusCode + " " + e.reasonPhrase);
			control.OnIncomingCall += (s, e) => add("OnIncomingCall " + e.displayName + "|" + e.userName + "|" + e.fromURI);
			control.OnIncomingCallRingingStart += (s, e) => add("OnIncomingCallRingingStart");
			control.OnIncomingCallRingingStop += (s, e) => add("OnIncomingCallRingingStop");
			control.OnDisconnectCall += (s, e) => add("OnDisconnectCall");
			return control;
		}

		public void Dispose()
		{
			form.Dispose();
		}
	}
}
