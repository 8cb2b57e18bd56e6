using System.Windows.Forms;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// A table whose cells all keep CellPadding pixels around their control.
	/// </summary>
	public class LttLiteTable : DoubleBufferedTableLayoutPanel
	{
		private int cellPadding_;

		public int CellPadding
		{
			get { return cellPadding_; }
			set
			{
				cellPadding_ = value;
				foreach ( Control control in Controls )
				{
					control.Margin = new Padding( value );
				}
			}
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			e.Control.Margin = new Padding( cellPadding_ );
		}
	}
}
