using BrivaNo.Communication.ServerCommunication;
using Xunit;
using Auth = BrivaNo.Communication.Authentication.Authentication;

namespace BrivaNo.Tests
{
	public class AuthenticationTests
	{
		[Fact]
		public void RightsWordsSwitchTheirOperations()
		{
			// Word 1 is the Monitors group (bit 1 start, bit 2 stop), word 11 the Operators group
			// (bit 1 AuthAdd, bit 8 ReqAuthIDList).
			uint[] words = new uint[20];
			words[1] = 1;
			words[11] = 8;
			Auth.Init(words);

			Assert.True(Auth.Enabled(Protocol.MONITOR_START));
			Assert.False(Auth.Enabled(Protocol.MONITOR_STOP));
			Assert.True(Auth.Enabled((uint)Message_TypeIndex.ReqAuthIDList));
			Assert.False(Auth.Enabled((uint)Message_TypeIndex.AuthAdd));
			Assert.True(Auth.Enabled((uint)Message_TypeIndex.ReqMe));
		}
	}
}
