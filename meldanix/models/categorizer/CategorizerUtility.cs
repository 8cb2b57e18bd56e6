using System.Collections.Generic;
using asapi;

namespace meldanix.models.categorizer
{
	/// <summary>
	/// The engine's grouping of the devices into categories, as the device pages list it. Each
	/// call asks the engine afresh, so the lists follow the latest enumeration.
	/// </summary>
	public static class CategorizerUtility
	{
		/// <summary>Collects the nodes directly under the node the walk starts at, as their own node types.</summary>
		private class ChildCollector : ICategoryHandler
		{
			public readonly List<ICategoryNode> Children = new List<ICategoryNode>();
			private int depth_;

			private bool Enter( ICategoryNode node )
			{
				if ( depth_ == 1 )
				{
					Children.Add( node );
				}
				depth_++;
				return true;
			}

			private bool Leaf( ICategoryNode node )
			{
				if ( depth_ == 1 )
				{
					Children.Add( node );
				}
				return true;
			}

			public override bool handleCategory( CategoryNode node )
			{
				return Enter( node );
			}

			public override bool handleCategoryExit( CategoryNode node )
			{
				depth_--;
				return true;
			}

			public override bool handleDevice( DeviceNode node )
			{
				return Enter( node );
			}

			public override bool handleDeviceExit( DeviceNode node )
			{
				depth_--;
				return true;
			}

			public override bool handleTool( ToolNode node )
			{
				return Leaf( node );
			}

			public override bool handleUIElement( UIElementNode node )
			{
				return Leaf( node );
			}
		}

		/// <summary>The top-level categories (and other top-level nodes) of the engine's categorizer.</summary>
		public static List<ICategoryNode> GetListOfTopLevelNodes()
		{
			return GetListOfTopLevelNodes( new Categorizer( "categorizer" ).root() );
		}

		/// <summary>The devices, sub-categories, tools and elements directly under a category.</summary>
		public static List<ICategoryNode> GetListOfTopLevelNodes( CategoryNode category )
		{
			ChildCollector collector = new ChildCollector();
			category.iterate( collector );
			return collector.Children;
		}

		/// <summary>The top-level category that holds the device; null when none does.</summary>
		public static CategoryNode GetTopLevelCategoryForDevice( Device device )
		{
			foreach ( ICategoryNode node in GetListOfTopLevelNodes() )
			{
				CategoryNode category = node as CategoryNode;
				if ( category != null && Holds( category, device ) )
				{
					return category;
				}
			}
			return null;
		}

		/// <summary>The top-level category that is or holds the category; null when none does.</summary>
		public static CategoryNode GetTopLevelCategoryForCategory( CategoryNode category )
		{
			foreach ( ICategoryNode node in GetListOfTopLevelNodes() )
			{
				CategoryNode top = node as CategoryNode;
				if ( top != null && ( top.key() == category.key() || Holds( top, category ) ) )
				{
					return top;
				}
			}
			return null;
		}

		/// <summary>
		/// A category under another is shown as one tile that runs its own script, so it is shown
		/// only when it has such a script with tests on this machine.
		/// </summary>
		public static bool IsCategoryNodeOkToDisplay( CategoryNode category )
		{
			return category.hasExplicitScript() && category.script().testRunSpecCount() > 0;
		}

		private static bool Holds( CategoryNode category, Device device )
		{
			foreach ( ICategoryNode node in GetListOfTopLevelNodes( category ) )
			{
				DeviceNode deviceNode = node as DeviceNode;
				CategoryNode child = node as CategoryNode;
				if ( ( deviceNode != null && deviceNode.device().guid() == device.guid() ) || ( child != null && Holds( child, device ) ) )
				{
					return true;
				}
			}
			return false;
		}

		private static bool Holds( CategoryNode category, CategoryNode wanted )
		{
			foreach ( ICategoryNode node in GetListOfTopLevelNodes( category ) )
			{
				CategoryNode child = node as CategoryNode;
				if ( child != null && ( child.key() == wanted.key() || Holds( child, wanted ) ) )
				{
					return true;
				}
			}
			return false;
		}
	}
}
