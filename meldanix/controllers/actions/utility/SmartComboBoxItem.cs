namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// An item of a combo box that shows its text and carries an object (the page history's
	/// action).
	/// </summary>
	public class SmartComboBoxItem
	{
		private readonly object tag_;
		private readonly string text_;

		public SmartComboBoxItem( object tag, string text )
		{
			tag_ = tag;
			text_ = text;
		}

		public object Tag
		{
			get { return tag_; }
		}

		public override string ToString()
		{
			return text_;
		}
	}
}
