using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using formsview.views.pages.actionitemview;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.gapi;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.views;
using meldanix.views.custom.controls;
using meldanix.views.pages.actionitemview;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.GAPI;
using IUIElementInfo2 = PelviMex.View.IUIElementInfo2;

namespace ScriptletCommon
{
	/// <summary>
	/// An expander of an action-item page that shows one scriptlet: its title and status in the
	/// header (coloured by the status), and the scriptlet's page in the template named, under it.
	/// The header follows the scriptlet each time its checks finish; the elements its page reports
	/// for GAPI are handed on through OnGapiDataUpdate.
	/// </summary>
	internal class ScriptletExpander : Expander
	{
		private readonly ViewableScriptlet scriptlet_;
		private readonly HtmlView view_;
		private readonly List<ExecuteOperationDelegate> onStatusSet_ = new List<ExecuteOperationDelegate>();

		public event GapiDataUpdateDelegate OnGapiDataUpdate;

		public bool UpdateNeedToEndRegistrationTransaction { get; set; }

		private ScriptletExpander( ViewableScriptlet scriptlet, string templateName, string pageName )
		{
			scriptlet_ = scriptlet;
			Name = scriptlet.Name;
			IsExpanded = false;
			view_ = new HtmlView( DisplayStyle.ExpandedActionItem, pageName, templateName );
			// The view takes its size from its parent when it is put in one.
			Panel viewPanel = new Panel();
			viewPanel.Size = new Size( 640, 120 );
			viewPanel.Controls.Add( view_ );
			Content.Add( viewPanel );
			view_.DisplayScriptlet( scriptlet );
			FollowRedisplay();
			// The table's auto-sized row is measured again when the content shows or hides.
			Expanded += delegate { if ( Parent != null ) Parent.PerformLayout(); };
			Collapsed += delegate { if ( Parent != null ) Parent.PerformLayout(); };
			scriptlet.Scriptlet.ScriptletController.GapiInfoChanged += delegate( List<GapiDataInterface> data )
			{
				GapiDataUpdateDelegate handler = OnGapiDataUpdate;
				if ( handler != null )
				{
					handler( data );
				}
			};
			ShowStatus();
		}

		/// <summary>
		/// Makes the expander of the scriptlet in a new auto-sized row at the end of the table.
		/// </summary>
		public static ScriptletExpander AddToTable( DoubleBufferedTableLayoutPanel table, ViewableScriptlet scriptlet, string templateName, TriggerValueChangeDelegate onTriggerChange, ActionItemView page )
		{
			ScriptletExpander expander = new ScriptletExpander( scriptlet, templateName, page.Name );
			expander.Dock = DockStyle.Fill;
			table.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
			table.Controls.Add( expander, 0, table.RowCount++ );
			return expander;
		}

		public static void RemoveFromTable( ScriptletExpander expander, DoubleBufferedTableLayoutPanel table )
		{
			table.Controls.Remove( expander );
			expander.Dispose();
		}

		/// <summary>
		/// The scriptlet this expander shows, whatever the name asked.
		/// </summary>
		public ViewableScriptlet GetScriptlet( string name )
		{
			return scriptlet_;
		}

		/// <summary>
		/// The header's height, with the page's under it while expanded; the table's auto-sized
		/// row takes this height.
		/// </summary>
		public override Size GetPreferredSize( Size proposedSize )
		{
			return new Size( Math.Max( proposedSize.Width, view_.Parent.Width ), 24 + ( IsExpanded ? view_.Parent.Height : 0 ) );
		}

		public bool IsPointInBounds( Point point )
		{
			return ClientRectangle.Contains( point );
		}

		/// <summary>
		/// Runs the delegate once the scriptlet's checks have given it a status: at once if they
		/// have.
		/// </summary>
		public void AddOnStatusSetDelegate( ExecuteOperationDelegate onStatusSet )
		{
			if ( scriptlet_.Scriptlet.Status != ActionItemStatus.NotRunning )
			{
				onStatusSet();
				return;
			}
			lock ( onStatusSet_ )
			{
				onStatusSet_.Add( onStatusSet );
			}
		}

		/// <summary>
		/// The view sets the scriptlet's redisplay callback each time it shows it; the expander's
		/// callback goes around the view's, set anew after each.
		/// </summary>
		private void FollowRedisplay()
		{
			Scriptlet scriptlet = scriptlet_.Scriptlet;
			OnRequireRedisplayDelegate viewRedisplay = scriptlet.OnRequireRedisplay;
			scriptlet.OnRequireRedisplay = delegate( Scriptlet s )
			{
				if ( viewRedisplay != null )
				{
					viewRedisplay( s );
				}
				FollowRedisplay();
				if ( IsHandleCreated && InvokeRequired )
				{
					BeginInvoke( new ExecuteOperationDelegate( ShowStatus ) );
				}
				else
				{
					ShowStatus();
				}
			};
		}

		private void ShowStatus()
		{
			ActionItemStatus status = scriptlet_.Scriptlet.Status;
			string title = scriptlet_.Scriptlet.Value( "title" );
			Text = ( string.IsNullOrEmpty( title ) ? Name : title ) + ": " + ActionItemRows.StatusText( status );
			ExpanderColor = ActionItemRows.ColorOf( status );
			if ( status == ActionItemStatus.NotRunning )
			{
				return;
			}
			List<ExecuteOperationDelegate> waiting;
			lock ( onStatusSet_ )
			{
				waiting = new List<ExecuteOperationDelegate>( onStatusSet_ );
				onStatusSet_.Clear();
			}
			waiting.ForEach( delegate( ExecuteOperationDelegate d ) { d(); } );
		}
	}

	/// <summary>
	/// An element that a scriptlet's page draws inside an expander, as a GAPI element of its own.
	/// </summary>
	internal class ScriptletElementHolder : IElementInfoGroupContainer
	{
		private readonly GapiDataInterface element_;
		private readonly ScriptletExpander expander_;

		public ScriptletElementHolder( GapiDataInterface element, ScriptletExpander expander )
		{
			element_ = element;
			expander_ = expander;
		}

		public string ElementInfoGroupName
		{
			get { return expander_.Name + ":" + element_.Id; }
		}

		public IUIElementInfo2 GetGAPIProviderElementInfo( List<List<IAction>> actionSequencesToBringIntoView )
		{
			return new ScriptletElementInfo( element_, expander_, actionSequencesToBringIntoView );
		}
	}
}
