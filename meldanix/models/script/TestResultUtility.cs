using System.Drawing;
using asapi;
using meldanix.models.properties;

namespace meldanix.models.script
{
	/// <summary>
	/// How a test result is shown: green for a pass, red for a failure, the in-progress colour
	/// while it runs, and the "not available" colour and image for anything else (skipped,
	/// aborted, not run).
	/// </summary>
	public static class TestResultUtility
	{
		public static Color GetColorFromTestResult( TestResult result )
		{
			if ( result.operatorEquals( TestResult.PASS() ) )
			{
				return Color.Green;
			}
			if ( result.operatorEquals( TestResult.FAIL() ) )
			{
				return Color.Red;
			}
			if ( result.operatorEquals( TestResult.TESTINGINPROGRESS() ) )
			{
				return AppSetting.COLORS_TESTRESULT_TESTINGINPROGRESS.ColorValue;
			}
			return AppSetting.COLORS_TESTRESULT_NA.ColorValue;
		}

		public static Image GetImage16FromTestResult( TestResult result )
		{
			if ( result.operatorEquals( TestResult.PASS() ) )
			{
				return ImageManager.GetImage16( "testresult_pass" );
			}
			if ( result.operatorEquals( TestResult.FAIL() ) )
			{
				return ImageManager.GetImage16( "testresult_fail" );
			}
			return AppSetting.IMAGES_TESTRESULT_NA.Image16Value;
		}
	}
}
