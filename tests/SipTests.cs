/*
 * Tests the SIP user-agent control's registration, calls, DTMF, rejection, cancel, busy,
 * redirection and server-failure paths. Each test hosts watched controls that append "name Event
 * args" entries to one shared log. It initializes them with Start, drives calls, and blocks in
 * Await until the expected entry appears. Users builds the common two-user setup and returns the
 * host for a using block, so it is disposed when the test ends. The last test swaps the proxy for
 * a bare UdpClient, whose replies Receive and Answer script by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using AxMiriTra;
using Xunit;

namespace MiriTra.Tests
{
	// The SIP jobs through AxZalvinorSIPUserAgentOCX controls on a Form, with kamailio as the proxy.
	[Collection("proxy")]
	public class SipTests
	{
		/// <summary>
		/// Tests that place several calls on one host clear this log between calls, so entries from
		/// an earlier call can't satisfy a later wait.
		/// </summary>
		private readonly List<string> log = new List<string>();

		/// <summary>
		/// Waits through Host.WaitFor until this exact entry is logged; the failure message lists
		/// every event seen so far, so a timeout shows what arrived instead.
		/// </summary>
		private void Await(string entry)
		{
			Host.WaitFor(() => log.Contains(entry), () => entry + " (events: " + string.Join(", ", log) + ")");
		}

		/// <summary>
		/// The last three strings passed to Initialize are proxy, user and password; the
		/// redirection test passes an empty proxy and talks to a bare UDP peer.
		/// </summary>
		private static void Start(AxZalvinorSIPUserAgentOCX control, string user, string password = Proxy.Password, string proxy = Proxy.Address)
		{
			Assert.True(control.Initialize(0, 0, 0, "sip:" + user + "@127.0.0.1", "", proxy, user, password));
		}

		/// <summary>
		/// Entries stay in the log, so the order in which the users registered doesn't matter here.
		/// </summary>
		private void Register(params string[] users)
		{
			foreach (string user in users)
				Await(user + " OnSuccessToRegister");
		}

		[Fact]
		public void RegistersWithTheRightPasswordOnlyAndUnregisters()
		{
			AxZalvinorSIPUserAgentOCX alice = Host.Watched("alice", log), mallory = Host.Watched("mallory", log);
			using (new Host(alice, mallory))
			{
				Start(alice, "alice");
				// mallory's wrong password must make its registration fail while alice's succeeds.
				Start(mallory, "mallory", "wrong");
				Assert.True(alice.RegisterToProxy(300));
				Assert.True(mallory.RegisterToProxy(300));
				Register("alice");
				Await("mallory OnFailToRegister");
				Assert.True(alice.UnRegisterToProxy());
				Await("alice OnSuccessToUnRegister");
			}
		}

		// Two registered users, alice and bob, with bob's codecs narrowed to PCMA (8) and PCMU (0).
		private Host Users(out AxZalvinorSIPUserAgentOCX alice, out AxZalvinorSIPUserAgentOCX bob)
		{
			alice = Host.Watched("alice", log);
			bob = Host.Watched("bob", log);
			Host host = new Host(alice, bob);
			Start(alice, "alice");
			Start(bob, "bob");
			bob.DeselectAllVoiceCodec();
			bob.SelectVoiceCodec(8);
			bob.SelectVoiceCodec(0);
			alice.RegisterToProxy(300);
			bob.RegisterToProxy(300);
			Register("alice", "bob");
			return host;
		}

		[Fact]
		public void CallIsAnsweredTakesDtmfAndHangsUp()
		{
			using (Users(out AxZalvinorSIPUserAgentOCX alice, out AxZalvinorSIPUserAgentOCX bob))
			{
				// Once alice drops PCMU (0), the only codec she can share with bob's PCMA and PCMU
				// is 8, which both connect events must report.
				alice.DeselectVoiceCodec(0);
				Assert.True(alice.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
				Await("bob OnIncomingCallRingingStart");
				Assert.Contains("bob OnIncomingCall |alice|sip:alice@127.0.0.1", log);
				Await("alice OnProvisionalResponse 180 Ringing");
				Assert.True(bob.AcceptCall("127.0.0.1", 40002));
				Await("alice OnSuccessToConnect 8");
				Assert.Contains("bob OnSuccessToConnect 8", log);
				Assert.Contains("bob OnIncomingCallRingingStop", log);
				// OnConnecting must be alice's first event apart from registration, ahead of
				// ringing and success.
				Assert.Equal("alice OnConnecting", log.First(entry => entry.StartsWith("alice On") && !entry.Contains("Register")));

				Assert.True(alice.DigitDTMF("5", 160));
				// "X" is not a DTMF digit, so it is refused even during the call; after the
				// hang-up, Disconnect and digits both fail because no call is left.
				Assert.False(alice.DigitDTMF("X", 160));
				Assert.True(alice.Disconnect());
				Await("bob OnDisconnectCall");
				Assert.Contains("alice OnDisconnectCall", log);
				Assert.False(alice.Disconnect());
				Assert.False(alice.DigitDTMF("5", 160));
			}
		}

		[Fact]
		public void CallToAnUnknownUserFails()
		{
			using (Users(out AxZalvinorSIPUserAgentOCX alice, out AxZalvinorSIPUserAgentOCX bob))
			{
				Assert.True(alice.Connect("sip:nobody@127.0.0.1", "127.0.0.1", 40000));
				Await("alice OnFailToConnect");
				Assert.Contains("alice OnRequestFailureResponse 404 Not Found", log);
			}
		}

		[Fact]
		public void RejectedCancelledAndBusyCallsEndWithTheirAnswers()
		{
			using (Users(out AxZalvinorSIPUserAgentOCX alice, out AxZalvinorSIPUserAgentOCX bob))
			{
				Assert.True(alice.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
				Await("bob OnIncomingCallRingingStart");
				Assert.True(bob.RejectCall());
				Await("alice OnGeneralFailureResponse 603 Decline");
				Await("alice OnFailToConnect");
				Assert.Contains("bob OnIncomingCallRingingStop", log);
				// After the reject, no pending call is left to accept.
				Assert.False(bob.AcceptCall("127.0.0.1", 40002));
				log.Clear();

				Assert.True(alice.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
				Await("alice OnProvisionalResponse 180 Ringing");
				// Hanging up before any answer cancels the INVITE, so alice gets 487 and bob's
				// ringing stops.
				Assert.True(alice.Disconnect());
				Await("bob OnIncomingCallRingingStop");
				Await("alice OnRequestFailureResponse 487 Request Terminated");
				log.Clear();

				// Under do-not-disturb, bob answers 486 without raising any event of his own,
				// which the last assertion checks.
				bob.EnableDonotDisturb();
				Assert.True(alice.Connect("sip:bob@127.0.0.1", "127.0.0.1", 40000));
				Await("alice OnRequestFailureResponse 486 Busy Here");
				Assert.DoesNotContain(log, entry => entry.StartsWith("bob"));
			}
		}

		// The next request of that method that a plain UDP peer gets, past the ACK of an answer before.
		private static string Receive(UdpClient peer, string method, out IPEndPoint from)
		{
			// Datagrams for other methods are skipped, such as the ACK alice sends after a final
			// answer to an earlier INVITE.
			from = null;
			string request;
			do
				request = Encoding.ASCII.GetString(peer.Receive(ref from));
			while (!request.StartsWith(method));
			return request;
		}

		// A plain UDP peer's answer to a request it received.
		private static void Answer(UdpClient peer, string status, string request, IPEndPoint to)
		{
			// Copies the Via, From, To, Call-ID and CSeq lines so alice matches the answer to its
			// transaction. Multiline lets ^ match each header start. The status may carry extra
			// header lines, such as the 302's Contact.
			string headers = string.Concat(Regex.Matches(request, "^(Via|From|To|Call-ID|CSeq):.*\r\n", RegexOptions.Multiline).Cast<Match>().Select(m => m.Value));
			byte[] response = Encoding.ASCII.GetBytes("SIP/2.0 " + status + "\r\n" + headers + "Content-Length: 0\r\n\r\n");
			peer.Send(response, response.Length, to);
		}

		[Fact]
		public void RedirectionAndServerFailureReachTheirEventsAndAHangUpWaitsForAnAnswer()
		{
			AxZalvinorSIPUserAgentOCX alice = Host.Watched("alice", log);
			using (UdpClient carol = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			using (new Host(alice))
			{
				Start(alice, "alice", proxy: "");
				// Port 0 lets the OS pick a free port, which is read back into the target URI.
				string carolUri = "sip:carol@127.0.0.1:" + ((IPEndPoint)carol.Client.LocalEndPoint).Port;
				string[][] answers =
				{
					new[] { "302 Moved Temporarily\r\nContact: <sip:carol@example.test>", "alice OnRedirectionResponse 302 Moved Temporarily sip:carol@example.test" },
					new[] { "503 Service Unavailable", "alice OnServerFailureResponse 503 Service Unavailable" }
				};
				// Each pair holds the status (plus any header) to send and the log entry it must
				// raise.
				foreach (string[] answer in answers)
				{
					Assert.True(alice.Connect(carolUri, "127.0.0.1", 40000));
					string invite = Receive(carol, "INVITE", out IPEndPoint from);
					Answer(carol, answer[0], invite, from);
					Await(answer[1]);
					Await("alice OnFailToConnect");
					log.Clear();
				}

				Assert.True(alice.Connect(carolUri, "127.0.0.1", 40000));
				Assert.True(alice.Disconnect());
				string ringing = Receive(carol, "INVITE", out IPEndPoint caller);
				Assert.Equal(0, carol.Available); // no CANCEL yet: a proxy would drop one that overtook its INVITE
				Answer(carol, "100 Trying", ringing, caller);
				// After the 100 Trying, alice sends the CANCEL it held back to carol's URI.
				Assert.StartsWith("CANCEL " + carolUri, Receive(carol, "CANCEL", out caller));
			}
		}
	}
}
