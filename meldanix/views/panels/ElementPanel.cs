using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelviMex.GAPI;
using IUIElementInfo2 = PelviMex.View.IUIElementInfo2;
using meldanix.views.custom.controls;
using meldanix.views.helpers;

namespace meldanix.views.panels
{
	/// <summary>
	/// A panel or page that registers its actionable controls with GAPI: its element infos are
	/// what DerivedAddElementInfos puts in elementContainer (for a container, made with true, the
	/// controls of its actionableElementHelper), and they are registered, brought up to date when
	/// the scrolling panel scrolls or the panel changes size, and revoked. Nothing is registered
	/// while GAPI is off.
	/// </summary>
	public class ElementPanel : UserControl, IElementInfoProvider
	{
		protected readonly ElementContainer elementContainer;
		protected ActionableElementHelper actionableElementHelper;
		private readonly bool container_;
		private ScrollableControl scrollableControl_;
		private bool updatesHooked_;

		public ElementPanel() : this( false )
		{
		}

		/// <summary>
		/// A container registers the controls of its actionableElementHelper, in their groups.
		/// </summary>
		public ElementPanel( bool container )
		{
			container_ = container;
			elementContainer = new ElementContainer( this );
		}

		/// <summary>
		/// The panel whose scrolling moves the registered controls.
		/// </summary>
		public ScrollableControl ScrollableControl
		{
			get { return scrollableControl_; }
			set { scrollableControl_ = value; }
		}

		/// <summary>
		/// Gives the panel its scrolling panel and its actionable controls.
		/// </summary>
		public void Initialize( DoubleBufferedPanel scrollingPanel, ActionableElementHelper helper )
		{
			ScrollableControl = scrollingPanel;
			actionableElementHelper = helper;
		}

		/// <summary>
		/// Puts the panel's element infos in elementContainer: a container's helper's controls.
		/// </summary>
		public virtual void DerivedAddElementInfos()
		{
			if ( container_ && actionableElementHelper != null )
			{
				actionableElementHelper.AddElementInfosToContainer( elementContainer );
			}
		}

		public void InitAndRegisterElementInfos()
		{
			elementContainer.InitAndRegisterElementInfos();
		}

		public void UpdateElementInfos()
		{
			if ( elementContainer.ElementInfosAreRegistered )
			{
				elementContainer.UpdateElementInfos();
			}
		}

		public void RevokeElementInfos()
		{
			elementContainer.RevokeElementInfos();
		}

		/// <summary>
		/// Registers the element infos again, when they have been registered once.
		/// </summary>
		public void ReregisterElementInfos()
		{
			elementContainer.ReregisterElementInfos();
		}

		/// <summary>
		/// Registers the element infos now and keeps them up to date as the panel scrolls and
		/// changes size.
		/// </summary>
		public void StandardElementInfoProviderInitialization()
		{
			if ( !GAPIProvider.IsEnabled )
			{
				return;
			}
			InitAndRegisterElementInfos();
			if ( !updatesHooked_ )
			{
				updatesHooked_ = true;
				if ( scrollableControl_ != null )
				{
					scrollableControl_.Scroll += delegate { UpdateElementInfos(); };
					scrollableControl_.MouseWheel += delegate { UpdateElementInfos(); };
				}
				SizeChanged += delegate { UpdateElementInfos(); };
			}
		}

		/// <summary>
		/// Runs StandardElementInfoProviderInitialization when the control is first painted, that
		/// is once it is laid out on the screen. Mono paints no part of a control that its
		/// children cover whole (a header filled by its table), so a child's first paint counts.
		/// </summary>
		public void ElementInfoProviderInitOnPaintEvent( Control control )
		{
			if ( !GAPIProvider.IsEnabled )
			{
				return;
			}
			List<Control> painted = new List<Control>( control.Controls.Cast<Control>() ) { control };
			PaintEventHandler firstPaint = null;
			firstPaint = delegate
			{
				painted.ForEach( c => c.Paint -= firstPaint );
				StandardElementInfoProviderInitialization();
			};
			painted.ForEach( c => c.Paint += firstPaint );
		}
	}
}
