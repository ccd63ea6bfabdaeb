/*
 * Checks that Error.GetFullErrorMessage joins an exception's message and each inner message,
 * outermost first, with single spaces.
 */
using System;
using TelvoLor.ExceptionHandling;
using Xunit;

namespace TelvoLor.Tests
{
	public class ErrorTests
	{
		[Fact]
		public void FullErrorMessageJoinsInnerMessagesOutermostFirst()
		{
			Exception e = new Exception("Save failed", new Exception("Disk full", new Exception("Sector 7")));
			Assert.Equal("Save failed Disk full Sector 7", Error.GetFullErrorMessage(e));
		}
	}
}
