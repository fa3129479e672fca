using System;
using Ixrorio.Licensing;
using Xunit;

namespace Ixrorio.Tests
{
	public class LicensingTests
	{
		[Theory]
		[InlineData(UrlType.Live, "http://licensing.example/license/active.php")]
		[InlineData(UrlType.TestRemote, "http://licensing.example/license/active.php")]
		[InlineData(UrlType.TestLocal, "http://localhost/license/activationTest.php")]
		[InlineData(UrlType.TestRemote_Ecommerce, "http://licensing.example/license/ecommerce_testRemote.php")]
		public void EachUrlTypeGivesItsAddress(UrlType type, string url)
		{
			Assert.Equal(url, LicServices.GetUrl(type));
		}

		[Fact]
		public void AnUnknownUrlTypeBreaksTheGeneralContract()
		{
			Assert.Throws<GeneralContractException>(() => LicServices.GetUrl((UrlType)99));
		}

		[Fact]
		public void ContractHelpersThrowTheirOwnExceptionInExceptionMode()
		{
			Assert.Throws<PreconditionException>(() => Contracts.RequireTrue(false, "r"));
			Assert.Throws<GeneralContractException>(() => Contracts.AssertGeneral(false, "g"));
			Contracts.RequireTrue(true, "kept");
		}

		[Fact]
		public void DbcFailuresAreTheContractExceptions()
		{
			Assert.Throws<PreconditionException>(() => global::DesignByContract.DBC.Require(false));
			Assert.Throws<PreconditionException>(() => global::DesignByContract.DBC.RequireNonEmpty(""));
			Assert.Throws<PreconditionException>(() => Ixrorio.DesignByContract.DBC.Require(false));
			Assert.Throws<GeneralContractException>(() => global::DesignByContract.DBC.Assert(false));
			global::DesignByContract.DBC.RequireNonEmpty("x");
		}
	}
}
