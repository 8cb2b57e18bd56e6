using System;
using System.Text;
using meldanix.models.sysinfo.page;

namespace meldanix.models.sysinfo.log
{
	/// <summary>
	/// System information as plain text for a log: a block per device, "type: name" and then its
	/// properties as "name: value" lines indented by their level, the blocks apart by a blank line.
	/// </summary>
	public class TextSysinfoForLogHandler : ISysinfoPageHandler
	{
		private readonly StringBuilder text_ = new StringBuilder();
		private string section_ = "";
		private int level_;

		public void HandleSection( string title, string imageName, string trackName )
		{
			HandleSection( title, imageName );
		}

		public void HandleSection( string title, string imageName )
		{
			section_ = title;
		}

		public void EndSection()
		{
		}

		public void HandleDevice( string title )
		{
			if ( text_.Length > 0 )
			{
				text_.Append( Environment.NewLine );
			}
			text_.Append( section_ + ": " + title + Environment.NewLine );
		}

		public void EndDevice()
		{
		}

		public void HandleProperty( string key, string value )
		{
			level_++;
			text_.Append( new string( ' ', 2 * level_ ) + key + ": " + value + Environment.NewLine );
		}

		public void EndProperty()
		{
			level_--;
		}

		public void IterationCompleted()
		{
		}

		public override string ToString()
		{
			return text_.ToString().TrimEnd();
		}
	}
}
