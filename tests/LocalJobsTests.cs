using AxMiriTra;
using Xunit;

namespace MiriTra.Tests
{
	public class LocalJobsTests
	{
		[Fact]
		public void LicenceKeyIsRefused()
		{
			AxZalvinorSIPUserAgentOCX control = new AxZalvinorSIPUserAgentOCX();
			using (new Host(control))
			{
				Assert.False(control.SetLicenceKey("any key"));
				Assert.NotEqual(0, control.GetZalvinorObjectError());
			}
		}
	}
}
