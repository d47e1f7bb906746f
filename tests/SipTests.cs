using System.Collections.Generic;
using AxMiriTra;
using Xunit;

namespace MiriTra.Tests
{
	[Collection("proxy")]
	public class SipTests
	{
		private static AxZalvinorSIPUserAgentOCX User(string name, List<string> log, string password = Proxy.Password)
		{
			AxZalvinorSIPUserAgentOCX control = new AxZalvinorSIPUserAgentOCX();
			control.OnSuccessToRegister += (s, e) => log.Add(name + " registered");
			control.OnFailToRegister += (s, e) => log.Add(name + " not registered");
			control.OnSuccessToUnRegister += (s, e) => log.Add(name + " unregistered");
			control.OnFailToUnRegister += (s, e) => log.Add(name + " not unregistered");
			return control;
		}

		[Fact]
		public void RegistersWithTheRightPasswordOnlyAndUnregisters()
		{
			List<string> log = new List<string>();
			AxZalvinorSIPUserAgentOCX alice = User("alice", log), mallory = User("mallory", log);
			using (new Host(alice, mallory))
			{
				Assert.True(alice.Initialize(0, 0, 0, "sip:alice@127.0.0.1", "", Proxy.Address, "alice", Proxy.Password));
				Assert.True(mallory.Initialize(0, 0, 0, "sip:mallory@127.0.0.1", "", Proxy.Address, "mallory", "wrong"));
				Assert.True(alice.RegisterToProxy(300));
				Assert.True(mallory.RegisterToProxy(300));
				Host.WaitFor(() => log.Count == 2);
				Assert.Contains("alice registered", log);
				Assert.Contains("mallory not registered", log);
				Assert.True(alice.UnRegisterToProxy());
				Host.WaitFor(() => log.Count == 3);
				Assert.Equal("alice unregistered", log[2]);
			}
		}
	}
}
