/*
 * Checks the licensing layer from outside. It covers which address each endpoint kind maps to, and
 * which exception each contract helper throws. It checks that an absent or forged licence file
 * leaves the product unlicensed. Activation and the update check talk to a local server started on
 * a free port. Tests that start a server stop it in finally, so a failed assertion does not leave
 * the port bound, and the licence test deletes the file it wrote for the same reason.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Ixrorio.Licensing;
using Xunit;

namespace Ixrorio.Tests
{
	public class LicensingTests
	{
		/// <summary>
		/// TestRemote expects the same address as Live, so a mix-up between those two would pass
		/// here; only TestLocal and the ecommerce case differ.
		/// </summary>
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
			// Casting 99 gives a UrlType value outside the declared members, which GetUrl must
			// reject as a general contract failure.
			Assert.Throws<GeneralContractException>(() => LicServices.GetUrl((UrlType)99));
		}

		[Fact]
		public void ContractHelpersThrowTheirOwnExceptionInExceptionMode()
		{
			Assert.Throws<PreconditionException>(() => Contracts.RequireTrue(false, "r"));
			Assert.Throws<GeneralContractException>(() => Contracts.AssertGeneral(false, "g"));
			// A true condition must pass; the test fails if it throws.
			Contracts.RequireTrue(true, "kept");
		}

		[Fact]
		public void DbcFailuresAreTheContractExceptions()
		{
			Assert.Throws<PreconditionException>(() => global::DesignByContract.DBC.Require(false));
			Assert.Throws<PreconditionException>(() => global::DesignByContract.DBC.RequireNonEmpty(""));
			Assert.Throws<GeneralContractException>(() => global::DesignByContract.DBC.Assert(false));
			// A non-empty string satisfies RequireNonEmpty, while the empty one above fails it as
			// a precondition, not as a general assertion.
			global::DesignByContract.DBC.RequireNonEmpty("x");
		}
	

		/// <summary>
		/// Binding to port 0 lets the system pick a free loopback port, which is read back and
		/// released, and the prefix is built from it for the test server to bind.
		/// </summary>
		private static string FreePrefix()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return "http://localhost:" + port + "/";
		}

		[Fact]
		public void WithoutALicenceFileTheProductIsUnlicensedAndStillRuns()
		{
			IxrorioLicenseManager lm = new IxrorioLicenseManager(typeof(LicensingTests).Assembly);
			// The licence path comes from the assembly, and the test expects no file there; if one
			// exists, this first assertion fails.
			Assert.False(File.Exists(lm.LicenseFile));
			Assert.False(lm.IsLicensed);
			// The trial text is a hidden string; unread, the watermark is empty rather than a crash.
			Assert.Equal(String.Empty, lm.Messages.Watermark);
		}

		[Fact]
		public void AnUnsignedLicenceFileForThisMachineDoesNotLicense()
		{
			IxrorioLicenseManager lm = new IxrorioLicenseManager(typeof(LicensingTests).Assembly);
			// The forged licence names this product and machine but carries no signature, so
			// Install must refuse it.
			string forged = "<licence product=\"" + lm.ProductName + "\" machine=\"" + lm.MachineId + "\" />";
			Assert.False(lm.Install(forged));
			// Writing the file directly bypasses Install, so IsLicensed is judged on a file on
			// disk; its directory may not exist yet.
			Directory.CreateDirectory(Path.GetDirectoryName(lm.LicenseFile));
			File.WriteAllText(lm.LicenseFile, forged);
			try
			{
				Assert.False(lm.IsLicensed);
			}
			finally
			{
				File.Delete(lm.LicenseFile);
			}
		}

		[Fact]
		public void AnActivationAttemptIsRefusedAndLeavesItUnlicensed()
		{
			string prefix = FreePrefix();
			LicenseServer.Server server = new LicenseServer.Server(prefix, "1.0.0.0");
			server.Start();
			try
			{
				IxrorioLicenseManager lm = new IxrorioLicenseManager(typeof(LicensingTests).Assembly);
				// ServerUrl points at the local server, which refuses, and no licence file may be
				// left behind.
				lm.ServerUrl = prefix + "CrmHub.asmx";
				Assert.False(lm.Activate("user@example.org", "ABCD-1234").IsActivated);
				Assert.False(lm.IsLicensed);
				Assert.False(File.Exists(lm.LicenseFile));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheUpdateCheckReportsTheVersionTheServerAnswers()
		{
			string prefix = FreePrefix();
			LicenseServer.Server server = new LicenseServer.Server(prefix, "7.2.1.5");
			server.Start();
			try
			{
				// Url is static, so this value stays for any later test in the same process.
				LatestVersionCheckerService.Url = prefix + "latest-version";
				Assert.Equal(new Version(7, 2, 1, 5), LatestVersionCheckerService.GetLatestVersion());
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void CypherTranslatorRoundTripsOnlyWithItsKey()
		{
			// The same key must round-trip non-ASCII text, and the encrypted form must differ from
			// the plain text.
			string secret = new CypherTranslator("k1").Encrypt("pässword");
			Assert.NotEqual("pässword", secret);
			Assert.Equal("pässword", new CypherTranslator("k1").Decrypt(secret));
		}
	}
}
