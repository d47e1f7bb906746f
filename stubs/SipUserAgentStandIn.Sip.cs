// The SIP signalling of the stand-in control: SIP over UDP after RFC 3261, only what its members need
// (REGISTER with digest authentication, one call at a time with INVITE, ACK, CANCEL, BYE and INFO
// for DTMF). Calls carry SDP; media stays with the stand-in device, so no RTP is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MiriTra;

namespace Stubs
{
	public sealed partial class SipUserAgentStandIn
	{
		// How long a request waits for its first answer.
		private const int AnswerTimeoutMs = 5000;
		private static readonly Regex DtmfDigit = new Regex("^[0-9*#A-D]$");

		private string fromUri, fromUser, registrar, outboundProxy, proxy, loginId, loginPwd, registerCallId;
		private Socket socket;
		private int cseq;
		private readonly Dictionary<string, Transaction> transactions = new Dictionary<string, Transaction>();
		private Call call;

		private sealed class Transaction
		{
			internal SipMessage Request;
			internal IPEndPoint Target;
			internal Action<Transaction, SipMessage> OnResponse;
			internal Action OnTimeout;
			internal Timer Timer;
			internal bool Authorized;
		}

		private sealed class Call
		{
			internal bool Outgoing, Connected, Proceeding, Cancelled;
			internal SipMessage Invite;
			internal IPEndPoint InviteTarget;
			internal string LocalTag, RemoteTag, RemoteTarget;
			internal List<string> RouteSet = new List<string>();
			internal int[] OfferedCodecs;
		}

		private void Open(Socket udp)
		{
			socket = udp;
			registerCallId = NewId() + "@stand-in";
			Thread receiver = new Thread(() => Receive(udp)) { IsBackground = true, Name = "SIP receiver" };
			receiver.Start();
		}

		private void Close()
		{
			if (socket == null)
				return;
			socket.Close();
			socket = null;
			foreach (Transaction transaction in transactions.Values)
				transaction.Timer?.Dispose();
			transactions.Clear();
			call = null;
		}

		private bool Initialized()
		{
			return socket != null || Fail(NotInitialized);
		}

		private IPEndPoint ProxyEndPoint()
		{
			string hop = string.IsNullOrEmpty(outboundProxy) ? proxy : outboundProxy;
			return string.IsNullOrEmpty(hop) ? null : EndPointOf(hop.StartsWith("sip:") ? hop : "sip:" + hop);
		}

		// This machine's address toward the proxy (or toward the own URI's host where none is set).
		private string LocalAddress()
		{
			IPEndPoint toward = ProxyEndPoint() ?? (fromUri == null ? null : EndPointOf(fromUri)) ?? new IPEndPoint(IPAddress.Loopback, 5060);
			using (Socket probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
			{
				probe.Connect(toward);
				return ((IPEndPoint)probe.LocalEndPoint).Address.ToString();
			}
		}

		private string LocalContact()
		{
			return "<sip:" + fromUser + "@" + SentBy() + ">";
		}

		// This machine's address and the listen port, as the Via and Contact headers give them.
		private string SentBy()
		{
			return LocalAddress() + ":" + ((IPEndPoint)socket.LocalEndPoint).Port;
		}

		public bool RegisterToProxy(int Expire)
		{
			return Register(Expire, sink => sink.OnSuccessToRegister(), sink => sink.OnFailToRegister());
		}

		public bool UnRegisterToProxy()
		{
			return Register(0, sink => sink.OnSuccessToUnRegister(), sink => sink.OnFailToUnRegister());
		}

		private bool Register(int expire, Action<_DZalvinorSIPUserAgentOCXEvents> success, Action<_DZalvinorSIPUserAgentOCXEvents> failure)
		{
			lock (gate)
			{
				if (!Initialized())
					return false;
				IPEndPoint target = ProxyEndPoint();
				if (target == null)
					return Fail(NoProxy);
				SipMessage register = NewRequest("REGISTER", registrar, "<" + fromUri + ">;tag=" + NewId(), "<" + fromUri + ">", registerCallId);
				register.Add("Contact", LocalContact());
				register.Add("Expires", expire.ToString());
				Send(register, target, (transaction, response) =>
				{
					if (response.Status >= 200)
						Raise(response.Status < 300 ? success : failure);
				}, () => Raise(failure));
			}
			return Succeed();
		}

		public bool Connect(string ToURI, string RTPIP, int RTPPort)
		{
			lock (gate)
			{
				if (!Initialized())
					return false;
				if (call != null)
					return Fail(WrongCallState);
				if (selectedCodecs.Count == 0)
					return Fail(NoCodec);
				if (!SipUri.IsMatch(ToURI ?? ""))
					return Fail(BadUri);
				Raise(sink => sink.OnConnecting());
				call = new Call { Outgoing = true, LocalTag = NewId(), InviteTarget = ProxyEndPoint() ?? EndPointOf(ToURI) };
				SipMessage invite = NewRequest("INVITE", ToURI, "<" + fromUri + ">;tag=" + call.LocalTag, "<" + ToURI + ">", NewId() + "@stand-in");
				invite.Add("Contact", LocalContact());
				invite.Add("Content-Type", "application/sdp");
				invite.Body = Sdp(RTPIP, RTPPort, Codecs.Where(selectedCodecs.Contains));
				call.Invite = invite;
				Call placed = call;
				Send(invite, call.InviteTarget, (transaction, response) => OnInviteResponse(placed, transaction.Request, response), () =>
				{
					if (call == placed)
						call = null;
					Raise(sink => sink.OnFailToConnect());
				});
			}
			return Succeed();
		}

		private void OnInviteResponse(Call placed, SipMessage invite, SipMessage response)
		{
			placed.Invite = invite;
			int status = response.Status;
			string reason = response.Reason;
			if (status < 200)
			{
				bool cancel = placed.Cancelled && !placed.Proceeding && call == placed;
				placed.Proceeding = true;
				Raise(sink => sink.OnProvisionalResponse(status, reason));
				if (cancel)
					Cancel(placed); // the CANCEL that waited for this first provisional answer
				return;
			}
			if (status >= 300)
			{
				Transmit(AckFor(invite, response), placed.InviteTarget);
				if (call == placed)
					call = null;
				string contact = UriOf(response["Contact"] ?? "");
				if (status < 400)
					Raise(sink => sink.OnRedirectionResponse(status, reason, contact));
				else if (status < 500)
					Raise(sink => sink.OnRequestFailureResponse(status, reason));
				else if (status < 600)
					Raise(sink => sink.OnServerFailureResponse(status, reason));
				else
					Raise(sink => sink.OnGeneralFailureResponse(status, reason));
				Raise(sink => sink.OnFailToConnect());
				return;
			}
			if (call != placed)
				return;
			placed.Connected = true;
			placed.RemoteTag = Param(response["To"], "tag");
			placed.RemoteTarget = UriOf(response["Contact"]);
			placed.RouteSet = response.All("Record-Route").Reverse().ToList();
			SipMessage ack = InDialog("ACK");
			ack.Set("CSeq", invite.CSeqNumber + " ACK");
			Transmit(ack, NextHop());
			int codec = OfferedCodecs(response.Body).FirstOrDefault();
			Raise(sink => sink.OnSuccessToConnect(codec));
		}

		public bool Disconnect()
		{
			lock (gate)
			{
				if (!Initialized())
					return false;
				if (call == null || !call.Connected && !call.Outgoing)
					return Fail(WrongCallState);
				if (!call.Connected)
				{
					// RFC 3261 9.1: a CANCEL may be sent only once a provisional answer has come; before
					// that a proxy may not know the INVITE yet and drops it.
					call.Cancelled = true;
					if (call.Proceeding)
						Cancel(call);
					return Succeed();
				}
				Send(InDialog("BYE"), NextHop(), (transaction, response) => { }, null);
				call = null;
				Raise(sink => sink.OnDisconnectCall());
			}
			return Succeed();
		}

		private void Cancel(Call placed)
		{
			SipMessage cancel = placed.Invite.Copy();
			cancel.StartLine = "CANCEL " + placed.Invite.Uri + " SIP/2.0";
			cancel.Set("CSeq", placed.Invite.CSeqNumber + " CANCEL");
			cancel.Remove("Contact");
			cancel.Remove("Content-Type");
			cancel.Body = "";
			Send(cancel, placed.InviteTarget, (transaction, response) => { }, null);
		}

		public bool DigitDTMF(string Digit, int Duration)
		{
			lock (gate)
			{
				if (!Initialized())
					return false;
				if (call == null || !call.Connected)
					return Fail(WrongCallState);
				if (!DtmfDigit.IsMatch(Digit ?? ""))
					return Fail(OutOfRange);
				SipMessage info = InDialog("INFO");
				info.Add("Content-Type", "application/dtmf-relay");
				info.Body = "Signal=" + Digit + "\r\nDuration=" + Duration + "\r\n";
				Send(info, NextHop(), (transaction, response) => { }, null);
			}
			return Succeed();
		}

		public bool AcceptCall(string RTPIP, int RTPPort)
		{
			lock (gate)
			{
				if (!Initialized())
					return false;
				if (call == null || call.Outgoing || call.Connected)
					return Fail(WrongCallState);
				int[] common = call.OfferedCodecs.Where(selectedCodecs.Contains).ToArray();
				if (common.Length == 0)
				{
					Respond(call.Invite, 488, "Not Acceptable Here", call.LocalTag);
					call = null;
					Raise(sink => sink.OnIncomingCallRingingStop());
					return Fail(NoCodec);
				}
				int codec = common[0];
				Respond(call.Invite, 200, "OK", call.LocalTag, response =>
				{
					response.Add("Contact", LocalContact());
					response.Add("Content-Type", "application/sdp");
					response.Body = Sdp(RTPIP, RTPPort, new[] { codec });
				});
				call.Connected = true;
				Raise(sink => sink.OnIncomingCallRingingStop());
				Raise(sink => sink.OnSuccessToConnect(codec));
			}
			return Succeed();
		}

		public bool RejectCall()
		{
			lock (gate)
			{
				if (!Initialized())
					return false;
				if (call == null || call.Outgoing || call.Connected)
					return Fail(WrongCallState);
				Respond(call.Invite, 603, "Decline", call.LocalTag);
				call = null;
				Raise(sink => sink.OnIncomingCallRingingStop());
			}
			return Succeed();
		}

		private void Receive(Socket udp)
		{
			byte[] buffer = new byte[65535];
			while (true)
			{
				EndPoint source = new IPEndPoint(IPAddress.Any, 0);
				int length;
				try
				{
					length = udp.ReceiveFrom(buffer, ref source);
				}
				catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
				{
					if (socket != udp)
						return;
					continue;
				}
				SipMessage message = SipMessage.Parse(Encoding.UTF8.GetString(buffer, 0, length));
				if (message == null)
					continue;
				message.Source = (IPEndPoint)source;
				lock (gate)
				{
					if (socket != udp)
						return;
					if (message.IsResponse)
						OnResponse(message);
					else
						OnRequest(message);
				}
			}
		}

		private void OnResponse(SipMessage response)
		{
			string key = Param(response["Via"], "branch") + " " + response.CSeqMethod;
			Transaction transaction;
			if (!transactions.TryGetValue(key, out transaction))
				return;
			transaction.Timer?.Dispose();
			if (response.Status < 200)
			{
				transaction.OnResponse(transaction, response);
				return;
			}
			transactions.Remove(key);
			if ((response.Status == 401 || response.Status == 407) && !transaction.Authorized && !string.IsNullOrEmpty(loginId))
			{
				if (transaction.Request.Method == "INVITE")
					Transmit(AckFor(transaction.Request, response), transaction.Target);
				Send(Authorize(transaction.Request, response), transaction.Target, transaction.OnResponse, transaction.OnTimeout).Authorized = true;
				return;
			}
			transaction.OnResponse(transaction, response);
		}

		private void OnRequest(SipMessage request)
		{
			bool ours = call != null && request["Call-ID"] == call.Invite?["Call-ID"];
			switch (request.Method)
			{
				case "INVITE":
					if (ours)
						return; // a retransmission of the call's INVITE
					if (doNotDisturb || call != null)
					{
						Respond(request, 486, "Busy Here", NewId());
						return;
					}
					call = new Call
					{
						Invite = request,
						LocalTag = NewId(),
						RemoteTarget = UriOf(request["Contact"]),
						RouteSet = request.All("Record-Route").ToList(),
						OfferedCodecs = OfferedCodecs(request.Body)
					};
					Respond(request, 180, "Ringing", call.LocalTag, response => response.Add("Contact", LocalContact()));
					string from = request["From"];
					string displayName = from.Contains("<") ? from.Substring(0, from.IndexOf('<')).Trim().Trim('"') : "";
					string callerUri = UriOf(from);
					string userName = SipUri.Match(callerUri).Groups[1].Value;
					Raise(sink => sink.OnIncomingCall(displayName, userName, callerUri));
					Raise(sink => sink.OnIncomingCallRingingStart());
					return;
				case "CANCEL":
					Respond(request, 200, "OK", null);
					if (ours && !call.Connected && Param(request["Via"], "branch") == Param(call.Invite["Via"], "branch"))
					{
						Respond(call.Invite, 487, "Request Terminated", call.LocalTag);
						call = null;
						Raise(sink => sink.OnIncomingCallRingingStop());
					}
					return;
				case "ACK":
					return;
				case "BYE":
				case "INFO":
					if (!ours || !call.Connected)
					{
						Respond(request, 481, "Call/Transaction Does Not Exist", null);
						return;
					}
					Respond(request, 200, "OK", null);
					if (request.Method == "BYE")
					{
						call = null;
						Raise(sink => sink.OnDisconnectCall());
					}
					return;
				default:
					Respond(request, 501, "Not Implemented", null);
					return;
			}
		}

		private SipMessage NewRequest(string method, string uri, string from, string to, string callId)
		{
			SipMessage request = new SipMessage { StartLine = method + " " + uri + " SIP/2.0" };
			request.Add("Via", "SIP/2.0/UDP " + SentBy() + ";branch=z9hG4bK" + NewId() + ";rport");
			request.Add("Max-Forwards", "70");
			request.Add("From", from);
			request.Add("To", to);
			request.Add("Call-ID", callId);
			request.Add("CSeq", ++cseq + " " + method);
			return request;
		}

		private SipMessage InDialog(string method)
		{
			SipMessage invite = call.Invite;
			string local = call.Outgoing ? invite["From"] : invite["To"] + ";tag=" + call.LocalTag;
			string remote = call.Outgoing ? invite["To"] + ";tag=" + call.RemoteTag : invite["From"];
			SipMessage request = NewRequest(method, call.RemoteTarget, local, remote, invite["Call-ID"]);
			foreach (string route in call.RouteSet)
				request.Add("Route", route);
			return request;
		}

		private IPEndPoint NextHop()
		{
			return EndPointOf(UriOf(call.RouteSet.FirstOrDefault() ?? call.RemoteTarget));
		}

		private static SipMessage AckFor(SipMessage invite, SipMessage response)
		{
			SipMessage ack = new SipMessage { StartLine = "ACK " + invite.Uri + " SIP/2.0" };
			foreach (string name in new[] { "Via", "Max-Forwards", "From", "Call-ID" })
				ack.Add(name, invite[name]);
			ack.Add("To", response["To"]);
			ack.Add("CSeq", invite.CSeqNumber + " ACK");
			return ack;
		}

		private Transaction Send(SipMessage request, IPEndPoint target, Action<Transaction, SipMessage> onResponse, Action onTimeout)
		{
			string key = Param(request["Via"], "branch") + " " + request.Method;
			Transaction transaction = new Transaction { Request = request, Target = target, OnResponse = onResponse, OnTimeout = onTimeout };
			transaction.Timer = new Timer(delegate
			{
				lock (gate)
				{
					if (!transactions.TryGetValue(key, out Transaction waiting) || waiting != transaction)
						return;
					transactions.Remove(key);
					transaction.OnTimeout?.Invoke();
				}
			}, null, AnswerTimeoutMs, Timeout.Infinite);
			transactions[key] = transaction;
			Transmit(request, target);
			return transaction;
		}

		private void Respond(SipMessage request, int status, string reason, string toTag, Action<SipMessage> fill = null)
		{
			SipMessage response = new SipMessage { StartLine = "SIP/2.0 " + status + " " + reason };
			foreach (string via in request.All("Via"))
				response.Add("Via", via);
			if (status > 100 && status < 300)
				foreach (string route in request.All("Record-Route"))
					response.Add("Record-Route", route);
			response.Add("From", request["From"]);
			string to = request["To"];
			response.Add("To", toTag == null || Param(to, "tag") != null ? to : to + ";tag=" + toTag);
			response.Add("Call-ID", request["Call-ID"]);
			response.Add("CSeq", request["CSeq"]);
			fill?.Invoke(response);
			Transmit(response, request.Source);
		}

		private void Transmit(SipMessage message, IPEndPoint target)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(message.ToString());
			socket.SendTo(bytes, target);
		}

		private SipMessage Authorize(SipMessage request, SipMessage challenge)
		{
			bool toProxy = challenge.Status == 407;
			string offer = challenge[toProxy ? "Proxy-Authenticate" : "WWW-Authenticate"] ?? "";
			string realm = Param(offer, "realm"), nonce = Param(offer, "nonce"), opaque = Param(offer, "opaque"), qop = Param(offer, "qop");
			bool auth = qop != null && qop.Split(',').Any(option => option.Trim() == "auth");
			string cnonce = NewId(), count = "00000001";
			string ha1 = Md5(loginId + ":" + realm + ":" + loginPwd), ha2 = Md5(request.Method + ":" + request.Uri);
			string digest = Md5(ha1 + ":" + nonce + ":" + (auth ? count + ":" + cnonce + ":auth:" : "") + ha2);
			SipMessage retry = request.Copy();
			retry.Set("Via", Regex.Replace(request["Via"], "branch=[^;]+", "branch=z9hG4bK" + NewId()));
			retry.Set("CSeq", ++cseq + " " + request.Method);
			retry.Set(toProxy ? "Proxy-Authorization" : "Authorization", "Digest username=\"" + loginId + "\", realm=\"" + realm
				+ "\", nonce=\"" + nonce + "\", uri=\"" + request.Uri + "\", response=\"" + digest + "\", algorithm=MD5"
				+ (opaque == null ? "" : ", opaque=\"" + opaque + "\"")
				+ (auth ? ", qop=auth, nc=" + count + ", cnonce=\"" + cnonce + "\"" : ""));
			return retry;
		}

		private static string Sdp(string ip, int port, IEnumerable<int> codecs)
		{
			string session = DateTime.UtcNow.Ticks.ToString();
			return "v=0\r\no=- " + session + " " + session + " IN IP4 " + ip + "\r\ns=-\r\nc=IN IP4 " + ip + "\r\nt=0 0\r\n"
				+ "m=audio " + port + " RTP/AVP " + string.Join(" ", codecs) + "\r\n";
		}

		private static int[] OfferedCodecs(string sdp)
		{
			string media = sdp.Split('\n').Select(line => line.Trim()).FirstOrDefault(line => line.StartsWith("m=audio ")) ?? "";
			return media.Split(' ').Skip(3).Select(int.Parse).ToArray();
		}

		private static string NewId()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 16);
		}

		private static string Md5(string text)
		{
			using (MD5 md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
		}

		// A header parameter such as ;tag=, ;branch= or realm="..." in a digest challenge.
		private static string Param(string header, string name)
		{
			Match match = Regex.Match(header ?? "", @"(?:^|[;,\s])" + name + @"=(?:""([^""]*)""|([^;,\s>]+))");
			return !match.Success ? null : match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
		}

		// The URI of a From, To, Contact or Route value, with or without <>.
		private static string UriOf(string header)
		{
			int open = header.IndexOf('<');
			return open >= 0 ? header.Substring(open + 1, header.IndexOf('>') - open - 1) : header.Split(';')[0].Trim();
		}

		private static IPEndPoint EndPointOf(string uri)
		{
			Match match = Regex.Match(uri, @"^sips?:(?:[^@]+@)?([^:;>]+)(?::(\d+))?");
			if (!match.Success)
				return null;
			IPAddress address;
			if (!IPAddress.TryParse(match.Groups[1].Value, out address))
				address = Dns.GetHostAddresses(match.Groups[1].Value).First(a => a.AddressFamily == AddressFamily.InterNetwork);
			return new IPEndPoint(address, match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 5060);
		}

		private sealed class SipMessage
		{
			internal string StartLine, Body = "";
			internal List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
			internal IPEndPoint Source;

			internal bool IsResponse => StartLine.StartsWith("SIP/2.0 ");
			internal int Status => int.Parse(StartLine.Split(' ')[1]);
			internal string Reason => StartLine.Split(new[] { ' ' }, 3).ElementAtOrDefault(2) ?? "";
			internal string Method => StartLine.Split(' ')[0];
			internal string Uri => StartLine.Split(' ')[1];
			internal int CSeqNumber => int.Parse(this["CSeq"].Split(' ')[0]);
			internal string CSeqMethod => this["CSeq"].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];

			internal string this[string name] => All(name).FirstOrDefault();

			internal IEnumerable<string> All(string name)
			{
				return Headers.Where(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value);
			}

			internal void Add(string name, string value)
			{
				Headers.Add(new KeyValuePair<string, string>(name, value));
			}

			// Replaces the first header of that name, keeping its place, or adds it.
			internal void Set(string name, string value)
			{
				int index = Headers.FindIndex(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
				if (index < 0)
					Add(name, value);
				else
					Headers[index] = new KeyValuePair<string, string>(name, value);
			}

			internal void Remove(string name)
			{
				Headers.RemoveAll(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
			}

			internal SipMessage Copy()
			{
				return new SipMessage { StartLine = StartLine, Body = Body, Headers = Headers.ToList() };
			}

			internal static SipMessage Parse(string text)
			{
				int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
				if (end < 0)
					return null;
				string[] lines = text.Substring(0, end).Split(new[] { "\r\n" }, StringSplitOptions.None);
				SipMessage message = new SipMessage { StartLine = lines[0], Body = text.Substring(end + 4) };
				foreach (string line in lines.Skip(1))
				{
					int colon = line.IndexOf(':');
					if (colon > 0)
						message.Add(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
				}
				return message.StartLine.Contains("SIP/2.0") && message["CSeq"] != null ? message : null;
			}

			public override string ToString()
			{
				StringBuilder text = new StringBuilder(StartLine + "\r\n");
				foreach (KeyValuePair<string, string> header in Headers.Where(h => h.Key != "Content-Length"))
					text.Append(header.Key + ": " + header.Value + "\r\n");
				text.Append("Content-Length: " + Encoding.UTF8.GetByteCount(Body) + "\r\n\r\n" + Body);
				return text.ToString();
			}
		}
	}
}
