using System;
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
		internal static void WaitFor(Func<bool> done, int seconds = 10)
		{
			DateTime until = DateTime.UtcNow.AddSeconds(seconds);
			while (!done())
			{
				if (DateTime.UtcNow > until)
					throw new TimeoutException("the awaited event did not come");
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public void Dispose()
		{
			form.Dispose();
		}
	}
}
