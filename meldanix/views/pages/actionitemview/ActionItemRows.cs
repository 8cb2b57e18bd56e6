using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using meldanix.models.scriptlet;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;

namespace meldanix.views.pages.actionitemview
{
	/// <summary>
	/// The action items of the add-ons of a page's category, one header line each with the item's
	/// label and status, coloured by the status. The add-ons are loaded the first time a page asks.
	/// </summary>
	public static class ActionItemRows
	{
		private static readonly object loadLock_ = new object();

		/// <summary>
		/// Adds the category's action items to the end of the table, the highest priority first;
		/// a category of no add-on category adds none.
		/// </summary>
		public static List<Expander> AddToTable( TableLayoutPanel table, Category category )
		{
			List<Expander> rows = new List<Expander>();
			Type categoryType = CategoryTypeOf( category );
			if ( categoryType == null )
			{
				return rows;
			}
			foreach ( SingletonActionItemBase item in LoadedAddOns().GetActionItems( categoryType ) )
			{
				if ( item.OmitFromLayout )
				{
					continue;
				}
				Expander row = Expander.AddToTable( table, item.GetType().Name );
				row.IsExpandable = false;
				row.Text = LabelOf( item ) + ": " + StatusText( item.Status );
				row.ExpanderColor = ColorOf( item.Status );
				rows.Add( row );
			}
			return rows;
		}

		/// <summary>
		/// The add-on category whose action items a page of the scriptlet category shows.
		/// </summary>
		public static Type CategoryTypeOf( Category category )
		{
			if ( category == Category.HealthActionItem )
				return typeof( HealthCategoryType );
			if ( category == Category.SecurityActionItem )
				return typeof( SecurityCategoryType );
			if ( category == Category.Diagnostics )
				return typeof( DiagnosticsCategoryType );
			if ( category == Category.NewsAndInformation || category == Category.Information )
				return typeof( InformationCategoryType );
			return null;
		}

		/// <summary>
		/// The item's label; an add-on that sets none is named by its type, its words apart
		/// ("BatteryStatusAddOn" is "Battery Status").
		/// </summary>
		public static string LabelOf( SingletonActionItemBase item )
		{
			if ( !string.IsNullOrEmpty( item.Label ) )
			{
				return item.Label;
			}
			string name = item.GetType().Name;
			if ( name.EndsWith( "AddOn" ) )
			{
				name = name.Substring( 0, name.Length - "AddOn".Length );
			}
			return Regex.Replace( name, "(?<=[a-z])(?=[A-Z])", " " );
		}

		public static string StatusText( ActionItemStatus status )
		{
			switch ( status )
			{
				case ActionItemStatus.Pass:
					return "OK";
				case ActionItemStatus.Information:
					return "Information";
				case ActionItemStatus.Warning:
					return "Attention recommended";
				case ActionItemStatus.Fail:
					return "Problem found";
				case ActionItemStatus.NotAvailable:
					return "Unable to determine";
				case ActionItemStatus.NotRunning:
					return "Not checked yet";
				default:
					return "Ignored";
			}
		}

		public static Expander.ExpanderColors ColorOf( ActionItemStatus status )
		{
			switch ( status )
			{
				case ActionItemStatus.Pass:
					return Expander.ExpanderColors.Green;
				case ActionItemStatus.Warning:
					return Expander.ExpanderColors.Yellow;
				case ActionItemStatus.Fail:
					return Expander.ExpanderColors.Red;
				default:
					return Expander.ExpanderColors.White;
			}
		}

		private static PelviMex.Loader.AddOnLoader LoadedAddOns()
		{
			PelviMex.Loader.AddOnLoader loader = PelviMex.Core.Instance.AddOnLoader;
			lock ( loadLock_ )
			{
				if ( loader.AddOnTypes.Count == 0 )
				{
					loader.BeginLoadingMetadataFromAssemblies();
					loader.BeginLoadingAddOns();
				}
			}
			return loader;
		}
	}
}
