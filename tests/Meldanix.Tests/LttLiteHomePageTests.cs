using meldanix.controllers.telrivo;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The LTT Lite home page's category bar of message tabs.
	/// </summary>
	public class LttLiteHomePageTests
	{
		[Fact]
		public void OnlyAnotherTabOfTheBarChangesTheSelection()
		{
			using ( var bar = new LttLiteCategoryBar() )
			{
				bar.InitalizeCategories();
				int changes = 0;
				bar.SelectionChanged += delegate { changes++; };

				bar.SelectCategory( "no such tab" );
				Assert.Equal( "", bar.SelectedCategoryId );
				bar.SelectCategory( "accessories" );
				bar.SelectCategory( "accessories" );

				Assert.Equal( "accessories", bar.SelectedCategoryId );
				Assert.Equal( 1, changes );
			}
		}
	}
}
