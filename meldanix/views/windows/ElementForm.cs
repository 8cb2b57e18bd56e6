using System;
using System.Windows.Forms;
using PelviMex.GAPI;
using IUIElementInfo2 = PelviMex.View.IUIElementInfo2;

namespace meldanix.views.windows
{
	/// <summary>
	/// A window that registers its own controls with GAPI (those DerivedAddElementInfos adds
	/// through AddElementInfo) when it is first shown, brings them up to date when it moves or
	/// changes size, and revokes them when it closes. Nothing is registered while GAPI is off.
	/// </summary>
	public class ElementForm : Form, IElementInfoProvider
	{
		private readonly ElementContainer elementContainer_;

		public ElementForm()
		{
			elementContainer_ = new ElementContainer( this );
		}

		/// <summary>
		/// Adds the element info of one of the window's controls; for DerivedAddElementInfos.
		/// </summary>
		public void AddElementInfo( IUIElementInfo2 elementInfo )
		{
			elementContainer_.AddElementInfo( elementInfo );
		}

		public virtual void DerivedAddElementInfos()
		{
		}

		public void InitAndRegisterElementInfos()
		{
			elementContainer_.InitAndRegisterElementInfos();
		}

		public void UpdateElementInfos()
		{
			// The form moves while it is built, before it has its container.
			if ( elementContainer_ != null && elementContainer_.ElementInfosAreRegistered )
			{
				elementContainer_.UpdateElementInfos();
			}
		}

		public void RevokeElementInfos()
		{
			elementContainer_.RevokeElementInfos();
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );
			if ( GAPIProvider.IsEnabled )
			{
				InitAndRegisterElementInfos();
			}
		}

		protected override void OnLocationChanged( EventArgs e )
		{
			base.OnLocationChanged( e );
			UpdateElementInfos();
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			UpdateElementInfos();
		}

		protected override void OnFormClosed( FormClosedEventArgs e )
		{
			RevokeElementInfos();
			base.OnFormClosed( e );
		}
	}
}
