using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxMiriTra;

namespace Example
{
	// Hosts two SIP user agents on a form: both register with the proxy, alice calls bob, bob answers,
	// alice sends a DTMF digit and hangs up. Every event goes to the console and to the list on the form;
	// the program exits by itself when bob sees the call end (exit code 0), or on a failure (1).
	public class CallForm : Form
	{
		private const int AliceRtpPort = 40000, BobRtpPort = 40002;
		private readonly AxZalvinorSIPUserAgentOCX alice = new AxZalvinorSIPUserAgentOCX(), bob = new AxZalvinorSIPUserAgentOCX();
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
		private readonly Timer deadline = new Timer { Interval = 20000 };
		private int registered;

		public CallForm()
		{
			Text = "Alice calls Bob";
			Controls.AddRange(new Control[] { list, alice, bob });
			Watch(alice, "alice");
			Watch(bob, "bob");
			alice.OnSuccessToRegister += (sender, e) => CallWhenBothRegistered();
			bob.OnSuccessToRegister += (sender, e) => CallWhenBothRegistered();
			bob.OnIncomingCall += (sender, e) => bob.AcceptCall(bob.GetMyIP(), BobRtpPort);
			alice.OnSuccessToConnect += (sender, e) =>
			{
				Log("alice DigitDTMF 5: " + alice.DigitDTMF("5", 160));
				alice.Disconnect();
			};
			bob.OnDisconnectCall += (sender, e) => Finish(0);
			alice.OnFailToRegister += (sender, e) => Finish(1);
			bob.OnFailToRegister += (sender, e) => Finish(1);
			alice.OnFailToConnect += (sender, e) => Finish(1);
			deadline.Tick += (sender, e) => Finish(1);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			deadline.Start();
			Start(alice, "alice");
			Start(bob, "bob");
		}

		private void Start(AxZalvinorSIPUserAgentOCX user, string name)
		{
			string proxy = ConfigurationManager.AppSettings["SipProxy"];
			string uri = "sip:" + name + "@" + proxy.Split(':')[0];
			if (!user.Initialize(0, -1, -1, uri, "", proxy, name, ConfigurationManager.AppSettings["SipPassword"]) || !user.RegisterToProxy(300))
			{
				Log(name + " could not start: error " + user.GetZalvinorObjectError());
				Finish(1);
			}
		}

		private void CallWhenBothRegistered()
		{
			if (++registered == 2)
				alice.Connect("sip:bob@" + ConfigurationManager.AppSettings["SipProxy"].Split(':')[0], alice.GetMyIP(), AliceRtpPort);
		}

		// Writes each of the control's events, with its arguments, as "user Event arguments".
		private void Watch(AxZalvinorSIPUserAgentOCX user, string name)
		{
			foreach (EventInfo info in typeof(AxZalvinorSIPUserAgentOCX).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				info.AddEventHandler(user, Delegate.CreateDelegate(info.EventHandlerType, new EventLine(this, name + " " + info.Name), typeof(EventLine).GetMethod("Write")));
		}

		private sealed class EventLine
		{
			private readonly CallForm form;
			private readonly string name;

			internal EventLine(CallForm form, string name)
			{
				this.form = form;
				this.name = name;
			}

			public void Write(object sender, object e)
			{
				form.Log(string.Join(" ", new[] { name }.Concat(e.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(field => field.GetValue(e)))));
			}
		}

		private void Log(string line)
		{
			Console.WriteLine(line);
			list.Items.Add(line);
		}

		private void Finish(int exitCode)
		{
			Environment.ExitCode = exitCode;
			Log(exitCode == 0 ? "done" : "failed");
			Close();
		}

		[STAThread]
		private static int Main()
		{
			Application.Run(new CallForm());
			return Environment.ExitCode;
		}
	}
}
