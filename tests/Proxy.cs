/*
 * Starts a kamailio process and blocks in its constructor until the process answers a SIP OPTIONS
 * request on port 5060. xUnit makes one instance for all test classes in the "proxy" collection
 * and disposes it after the last of them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace MiriTra.Tests
{
	// Runs kamailio with stubs/kamailio.cfg for the SIP tests, and waits until it answers.
	public sealed class Proxy : IDisposable
	{
		internal const string Address = "127.0.0.1:5060", Password = "secret";
		private readonly Process kamailio;

		public Proxy()
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			// This walks up the parent folders until one holds stubs/kamailio.cfg. The relative
			// path in the arguments works only because that folder becomes the working directory.
			while (!File.Exists(Path.Combine(folder, "stubs", "kamailio.cfg")))
				folder = Path.GetDirectoryName(folder);
			// Without -E it logs to syslog, not into the test output.
			kamailio = Process.Start(new ProcessStartInfo("kamailio", "-f stubs/kamailio.cfg -DD") { WorkingDirectory = folder, UseShellExecute = false });
			using (UdpClient probe = new UdpClient(0))
			{
				probe.Client.ReceiveTimeout = 500;
				byte[] options = Encoding.ASCII.GetBytes("OPTIONS sip:127.0.0.1 SIP/2.0\r\nVia: SIP/2.0/UDP 127.0.0.1:"
					+ ((IPEndPoint)probe.Client.LocalEndPoint).Port + ";branch=z9hG4bKprobe\r\nFrom: <sip:probe@127.0.0.1>;tag=1\r\n"
					+ "To: <sip:127.0.0.1>\r\nCall-ID: probe\r\nCSeq: 1 OPTIONS\r\nMax-Forwards: 70\r\nContent-Length: 0\r\n\r\n");
				// Each attempt waits up to 500 ms for any reply. Attempts 0 to 39 swallow the
				// timeout; the 41st lets the SocketException through, after about 20 s in all.
				for (int attempt = 0; ; attempt++)
				{
					probe.Send(options, options.Length, "127.0.0.1", 5060);
					try
					{
						IPEndPoint from = null;
						probe.Receive(ref from);
						return;
					}
					catch (SocketException) when (attempt < 40)
					{
					}
				}
			}
		}

		public void Dispose()
		{
			// SIGTERM, so that kamailio stops its child processes too.
			if (!kamailio.HasExited)
				Process.Start("kill", kamailio.Id.ToString()).WaitForExit();
			// This waits in both cases, so Dispose returns only once kamailio has ended.
			kamailio.WaitForExit();
		}
	}

	/// <summary>
	/// Test classes marked [Collection("proxy")] share this one Proxy and run one after another.
	/// </summary>
	[CollectionDefinition("proxy")]
	public class ProxyCollection : ICollectionFixture<Proxy>
	{
	}
}
