/*
 * Checks that calling a method on a control that has never been created throws
 * AxHost.InvalidActiveXStateException.
 */
using System.Windows.Forms;
using AxMiriTra;
using Xunit;

namespace MiriTra.Tests
{
	public class WrapperTests
	{
		[Fact]
		public void MethodBeforeTheControlIsCreatedThrowsInvalidActiveXState()
		{
			using (AxZalvinorSIPUserAgentOCX control = new AxZalvinorSIPUserAgentOCX())
			{
				Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Connect("sip:bob@127.0.0.1", "127.0.0.1", 4000));
			}
		}
	}
}
