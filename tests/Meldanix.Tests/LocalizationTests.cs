/*
 * Checks MeldanixLocalization's lookups: a plain key, a key with named parameters, and the
 * alternate bundle lookup, including the answers for unknown keys and bundles.
 */
using System.Collections.Generic;
using meldanix.models.properties;
using Xunit;

namespace Meldanix.Tests
{
	public class LocalizationTests
	{
		[Fact]
		public void GetStringAnswersTheFileTextOrMissingString()
		{
			Assert.Equal( "Cancel", MeldanixLocalization.GetString( "cancel" ) );
			// An unknown key answers "Missing String: " followed by the key.
			Assert.Equal( "Missing String: no.such.key", MeldanixLocalization.GetString( "no.such.key" ) );
		}

		[Fact]
		public void GetStringFillsInParameters()
		{
			var parameters = new Dictionary<string, string> { { "number", "2" } };
			// The "number" parameter is filled into the string's text.
			Assert.Equal( "Test run 2", MeldanixLocalization.GetString( "TestRunning.testRunNumber", parameters ) );
		}

		[Fact]
		public void GetAlternateStringReadsItsBundleOrAnswersNull()
		{
			Assert.StartsWith( "A damaged CD/DVD drive", MeldanixLocalization.GetAlternateString( "FilterDriverFix.p5p", "LocalizedString.FILTER-DRIVER_CORRUPTION_FIXED" ) );
			// A key missing from an existing bundle and a bundle that does not exist both answer
			// the text "NULL", not a null reference.
			Assert.Equal( "NULL", MeldanixLocalization.GetAlternateString( "FilterDriverFix.p5p", "cancel" ) );
			Assert.Equal( "NULL", MeldanixLocalization.GetAlternateString( "no.such.bundle", "cancel" ) );
		}
	}
}
