/*
 * Lays the panel out as a three-row table: the title and close button on top, the body in the
 * middle and the action buttons at the bottom. Each click handler ends in OnClose, which marks the
 * message viewed and only then raises Close. A listener can therefore expect the message to be
 * viewed before it removes the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet.controller;

namespace meldanix.helpers.alert
{
	/// <summary>
	/// A critical message over the home page: its title, its text and a button for each of its
	/// actions. A button runs its action and closes the panel; the close button puts the message
	/// away for the days TelrivoSettings gives. Either way the message counts as viewed.
	/// </summary>
	public class CriticalAlertPanel : Panel, IAlertPanel
	{
		private readonly PanelMessage message_;

		public event EventHandler Close;

		public CriticalAlertPanel( PanelMessage message )
		{
			message_ = message;
			Size = new Size( 480, 300 );
			BorderStyle = BorderStyle.FixedSingle;
			BackColor = Color.White;

			// The first column takes all spare width, so the close button in the second sits at
			// the right edge. The middle row takes all spare height, so the title and button rows
			// keep their own size.
			TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
			layout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			layout.ColumnStyles.Add( new ColumnStyle() );
			layout.RowStyles.Add( new RowStyle() );
			layout.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
			layout.RowStyles.Add( new RowStyle() );

			Label title = new Label { Text = message.Title, AutoSize = true, Font = new Font( Font, FontStyle.Bold ), ForeColor = Color.DarkRed };
			Button close = new Button { Text = MeldanixLocalization.GetString( "close.button.tooltip" ), AutoSize = true, Name = "closeButton" };
			close.Click += delegate { CloseButtonClick(); };
			Label body = new Label { Text = message.Body, Dock = DockStyle.Fill };

			// Right to left, so the first pair of message.Buttons ends up at the panel's right
			// edge.
			FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
			foreach ( Pair<string, string> button in message.Buttons )
			{
				// Each handler keeps the action of its own button. The first item of the pair is
				// the button's label; the second is the action passed to Launch.
				string action = button.second;
				Button launch = new Button { Text = button.first, AutoSize = true };
				launch.Click += delegate { Launch( action ); };
				buttons.Controls.Add( launch );
			}

			layout.Controls.Add( title, 0, 0 );
			layout.Controls.Add( close, 1, 0 );
			layout.Controls.Add( body, 0, 1 );
			layout.SetColumnSpan( body, 2 );
			layout.Controls.Add( buttons, 0, 2 );
			layout.SetColumnSpan( buttons, 2 );
			Controls.Add( layout );
		}

		public MessageAlertType AlertType
		{
			get { return message_.AlertType; }
		}

		public string MessageName
		{
			get { return message_.Name; }
		}

		public object GetControl()
		{
			return this;
		}

		public void Launch( string action )
		{
			message_.Launch( action );
			OnClose();
		}

		public void CloseButtonClick()
		{
			// The dismissal is keyed by the message's group, not by its name.
			DismissFlag.SetForNumberOfDays( message_.Group, TelrivoSettings.Get.CriticalMessageDismissDays );
			OnClose();
		}

		private void OnClose()
		{
			message_.Viewed();
			// Copying the event first means a handler removed between the null check and the call
			// cannot leave it null.
			EventHandler close = Close;
			if ( close != null )
			{
				close( this, EventArgs.Empty );
			}
		}
	}
}
