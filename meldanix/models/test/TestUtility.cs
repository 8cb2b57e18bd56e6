using System.Collections.Generic;

namespace meldanix.models.test
{
	public static class TestUtility
	{
		/// <summary>
		/// Numbers the names that several rows of one device share, so that each row can be told
		/// apart: three rows named "Read test" become "Read test (1)", "(2)" and "(3)".
		/// </summary>
		public static void FixTestNamesWhenDuplicates( List<ITestNameHolder> holders )
		{
			Dictionary<string, int> counts = new Dictionary<string, int>();
			foreach ( ITestNameHolder holder in holders )
			{
				int count;
				counts.TryGetValue( holder.TestName, out count );
				counts[holder.TestName] = count + 1;
			}
			Dictionary<string, int> numbers = new Dictionary<string, int>();
			foreach ( ITestNameHolder holder in holders )
			{
				string name = holder.TestName;
				if ( counts[name] > 1 )
				{
					int number;
					numbers.TryGetValue( name, out number );
					numbers[name] = ++number;
					holder.TestName = name + " (" + number + ")";
				}
			}
		}
	}
}
