using System.Collections.Generic;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using PelviMex.AddOn;

namespace meldanix.models.alerts
{
	/// <summary>
	/// The colour of each scriptlet category, from the statuses its scriptlets report to the alerts
	/// cache as they finish running, told to the pages that show it (link-panel badges, home-page
	/// buttons, the alerts banner). Nothing is told before KickStart; after it, a registered page
	/// hears the colour at once and again on each change.
	/// </summary>
	public class ScriptletCategoryResultManager
	{
		/// <summary>
		/// Each group is one colour under the names the pages use.
		/// </summary>
		public enum ScriptletCategoryColor
		{
			/// <summary>No result yet.</summary>
			GRAY,
			Gray = GRAY,
			UNKNOWN = GRAY,
			notexecuted = GRAY,
			ScriptletCategoryColorGray = GRAY,

			GREEN,
			Green = GREEN,
			NORMAL = GREEN,
			pass = GREEN,

			BLUE,
			INFORMATION = BLUE,

			YELLOW,
			Yellow = YELLOW,
			WARNING = YELLOW,
			warning = YELLOW,

			RED,
			Red = RED,
			ALERT = RED,
			critical = RED,

			INDETERMINATE,
			UNABLE_TO_DETERMINE = INDETERMINATE,

			/// <summary>The category ran and holds no scriptlet.</summary>
			NOT_APPLICABLE
		}

		public delegate void OnScripletChange( ScriptletCategoryColor color );
		public delegate void OnCategoryComplete();

		/// <summary>
		/// The colour of the system's health and security together, as critical, warning, pass or
		/// notexecuted.
		/// </summary>
		public event OnScripletChange UpdateAll;

		private readonly object mutex_ = new object();
		private readonly Dictionary<string, Dictionary<string, ActionItemStatus>> statuses_ = new Dictionary<string, Dictionary<string, ActionItemStatus>>();
		private readonly Dictionary<string, List<OnScripletChange>> observers_ = new Dictionary<string, List<OnScripletChange>>();
		private readonly Dictionary<Category, List<OnCategoryComplete>> completeObservers_ = new Dictionary<Category, List<OnCategoryComplete>>();
		private readonly Dictionary<Category, OnCompleteDelegate> loadCallbacks_ = new Dictionary<Category, OnCompleteDelegate>();
		private bool started_;

		public void RegisterScriptletChangeForCategory( Category category, OnScripletChange onChange )
		{
			bool started;
			lock ( mutex_ )
			{
				List<OnScripletChange> list;
				if ( !observers_.TryGetValue( category.Name, out list ) )
				{
					observers_[category.Name] = list = new List<OnScripletChange>();
				}
				list.Add( onChange );
				started = started_;
			}
			if ( started )
			{
				onChange( GetColor( category.Name ) );
			}
		}

		/// <summary>
		/// Starts telling the pages: each registered page hears its category's colour now.
		/// </summary>
		public void KickStart()
		{
			List<string> categories;
			lock ( mutex_ )
			{
				started_ = true;
				categories = new List<string>( observers_.Keys );
			}
			foreach ( string category in categories )
			{
				Tell( category );
			}
			TellAll();
		}

		/// <summary>
		/// onComplete is called each time every scriptlet of the category has run (the category
		/// is loaded for it when it is not yet).
		/// </summary>
		public void RegisterForCategoryHighPriComplete( Category category, OnCategoryComplete onComplete )
		{
			OnCompleteDelegate loaded = null;
			lock ( mutex_ )
			{
				List<OnCategoryComplete> list;
				if ( !completeObservers_.TryGetValue( category, out list ) )
				{
					completeObservers_[category] = list = new List<OnCategoryComplete>();
				}
				list.Add( onComplete );
				if ( !loadCallbacks_.ContainsKey( category ) )
				{
					loaded = delegate( List<ViewableScriptlet> scriptlets )
					{
						CategoryComplete( category );
						return null;
					};
					loadCallbacks_[category] = loaded;
				}
			}
			if ( loaded != null )
			{
				ScriptletLoader.Instance.LoadCategory( category, loaded );
			}
		}

		public void UnregisterForCategoryHighPriComplete( Category category, OnCategoryComplete onComplete )
		{
			lock ( mutex_ )
			{
				List<OnCategoryComplete> list;
				if ( completeObservers_.TryGetValue( category, out list ) )
				{
					list.Remove( onComplete );
				}
			}
		}

		/// <summary>
		/// The colour of the category of that name.
		/// </summary>
		public ScriptletCategoryColor GetColor( string categoryName )
		{
			List<ActionItemStatus> statuses;
			lock ( mutex_ )
			{
				Dictionary<string, ActionItemStatus> byScriptlet;
				if ( !statuses_.TryGetValue( categoryName, out byScriptlet ) )
				{
					return ScriptletCategoryColor.GRAY;
				}
				statuses = new List<ActionItemStatus>( byScriptlet.Values );
			}
			if ( statuses.Count == 0 )
			{
				return ScriptletCategoryColor.NOT_APPLICABLE;
			}
			ScriptletCategoryColor color = ScriptletCategoryColor.GREEN;
			foreach ( ActionItemStatus status in statuses )
			{
				ScriptletCategoryColor own = ColorOf( status );
				if ( Severity( own ) > Severity( color ) )
				{
					color = own;
				}
			}
			return color;
		}

		/// <summary>
		/// A scriptlet of the category has finished running with this status.
		/// </summary>
		internal void ScriptletStatusChanged( string scriptletName, ActionItemStatus status, string categoryName )
		{
			ScriptletCategoryColor before = GetColor( categoryName );
			bool started;
			lock ( mutex_ )
			{
				Dictionary<string, ActionItemStatus> byScriptlet;
				if ( !statuses_.TryGetValue( categoryName, out byScriptlet ) )
				{
					statuses_[categoryName] = byScriptlet = new Dictionary<string, ActionItemStatus>();
				}
				byScriptlet[scriptletName] = status;
				started = started_;
			}
			if ( started && GetColor( categoryName ) != before )
			{
				Tell( categoryName );
				TellAll();
			}
		}

		internal void Clear()
		{
			lock ( mutex_ )
			{
				statuses_.Clear();
			}
		}

		private void CategoryComplete( Category category )
		{
			List<OnCategoryComplete> list;
			lock ( mutex_ )
			{
				loadCallbacks_.Remove( category );
				if ( !completeObservers_.TryGetValue( category, out list ) )
				{
					return;
				}
				list = new List<OnCategoryComplete>( list );
			}
			foreach ( OnCategoryComplete onComplete in list )
			{
				onComplete();
			}
		}

		private void Tell( string categoryName )
		{
			List<OnScripletChange> list;
			lock ( mutex_ )
			{
				if ( !observers_.TryGetValue( categoryName, out list ) )
				{
					return;
				}
				list = new List<OnScripletChange>( list );
			}
			ScriptletCategoryColor color = GetColor( categoryName );
			foreach ( OnScripletChange onChange in list )
			{
				onChange( color );
			}
		}

		/// <summary>
		/// The worse of health and security: red is critical, yellow a warning, no result yet
		/// not executed, and any other colour a pass.
		/// </summary>
		private void TellAll()
		{
			OnScripletChange updateAll = UpdateAll;
			if ( updateAll == null )
			{
				return;
			}
			ScriptletCategoryColor health = GetColor( Category.HealthActionItem.Name );
			ScriptletCategoryColor security = GetColor( Category.SecurityActionItem.Name );
			ScriptletCategoryColor all;
			if ( health == ScriptletCategoryColor.RED || security == ScriptletCategoryColor.RED )
			{
				all = ScriptletCategoryColor.critical;
			}
			else if ( health == ScriptletCategoryColor.YELLOW || security == ScriptletCategoryColor.YELLOW )
			{
				all = ScriptletCategoryColor.warning;
			}
			else if ( health == ScriptletCategoryColor.GRAY || security == ScriptletCategoryColor.GRAY )
			{
				all = ScriptletCategoryColor.notexecuted;
			}
			else
			{
				all = ScriptletCategoryColor.pass;
			}
			updateAll( all );
		}

		/// <summary>
		/// A problem the user ignores, or chose not to hear of, counts as passed.
		/// </summary>
		private static ScriptletCategoryColor ColorOf( ActionItemStatus status )
		{
			switch ( status )
			{
				case ActionItemStatus.Fail: return ScriptletCategoryColor.RED;
				case ActionItemStatus.Warning: return ScriptletCategoryColor.YELLOW;
				case ActionItemStatus.Information: return ScriptletCategoryColor.BLUE;
				case ActionItemStatus.NotAvailable: return ScriptletCategoryColor.INDETERMINATE;
				case ActionItemStatus.NotRunning: return ScriptletCategoryColor.GRAY;
				default: return ScriptletCategoryColor.GREEN;
			}
		}

		private static int Severity( ScriptletCategoryColor color )
		{
			switch ( color )
			{
				case ScriptletCategoryColor.RED: return 5;
				case ScriptletCategoryColor.YELLOW: return 4;
				case ScriptletCategoryColor.BLUE: return 3;
				case ScriptletCategoryColor.INDETERMINATE: return 2;
				case ScriptletCategoryColor.GRAY: return 1;
				default: return 0;
			}
		}
	}
}
