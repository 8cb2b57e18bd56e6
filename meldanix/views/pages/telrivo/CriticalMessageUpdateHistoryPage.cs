/*
 * Fills the page once, in the constructor. ReadUpdates loads each matching file into a
 * DownloadedContent paired with its last write time, and the constructor sorts the pairs and adds
 * the rows through AddLabel. Each update gives one bold row for its time, then one indented row
 * per message title. Nothing refreshes later, so the page shows the folder as it was when the page
 * was built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.views.pages.telrivo
{
	/// <summary>
	/// The critical message updates received so far: every critical manifest kept in the
	/// critical folder of the profile directory (cache_N.xml), newest version first, each with
	/// the time it came and the titles of its messages. A kept file that is not a valid manifest
	/// is left out.
	/// </summary>
	public class CriticalMessageUpdateHistoryPage : UserControl
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(CriticalMessageUpdateHistoryPage) );
		/// <summary>
		/// Anchored at both ends, so "cache_12.xml" matches but "cache_.xml" and "cache_12.xml.bak"
		/// do not.
		/// </summary>
		private static readonly Regex CACHE_FILE = new Regex( @"^cache_\d+\.xml$" );

		private readonly DoubleBufferedTableLayoutPanel table_ = new DoubleBufferedTableLayoutPanel();

		public CriticalMessageUpdateHistoryPage()
		{
			Padding = new Padding( 12 );
			table_.Dock = DockStyle.Fill;
			table_.AutoScroll = true;
			table_.ColumnCount = 1;
			table_.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			Controls.Add( table_ );

			SmartLabel title = AddLabel( MeldanixLocalization.GetString( "Diagntools.category.reports.critical.update.history" ) );
			title.SmartFont = new SmartFont( SmartFontSize.Header1, SmartFontStyle.Bold );

			List<KeyValuePair<DownloadedContent, DateTime>> updates = ReadUpdates();
			// Comparing b to a sorts by descending version, so versions 3, 7 and 5 are listed as
			// 7, 5, 3.
			updates.Sort( ( a, b ) => b.Key.Version.CompareTo( a.Key.Version ) );
			foreach ( KeyValuePair<DownloadedContent, DateTime> update in updates )
			{
				SmartLabel received = AddLabel( update.Value.ToString( "G" ) );
				received.SmartFont = new SmartFont( SmartFontSize.Normal, SmartFontStyle.Bold );
				foreach ( XmlNode message in update.Key.Xml.ChildNodes )
				{
					// Only element children that have a title child give a row; text, comment and
					// untitled nodes are passed over.
					if ( message.NodeType == XmlNodeType.Element && message["title"] != null )
					{
						SmartLabel messageTitle = AddLabel( UtilityFunctions.ConvertLocalizationTags( new StringBuilder( message["title"].InnerText ) ).ToString() );
						messageTitle.Margin = new Padding( 16, 0, 0, 0 );
					}
				}
			}
			// With no readable update, the page shows the title and this single line.
			if ( updates.Count == 0 )
			{
				AddLabel( MeldanixLocalization.GetString( "CriticalMessageHistory.none" ) );
			}
		}

		/// <summary>
		/// Each kept critical manifest with the time its file was written.
		/// </summary>
		private static List<KeyValuePair<DownloadedContent, DateTime>> ReadUpdates()
		{
			List<KeyValuePair<DownloadedContent, DateTime>> updates = new List<KeyValuePair<DownloadedContent, DateTime>>();
			TelrivoConstantsInterface constants = TelrivoConstantsStorage.Get;
			// Without constants or a profile directory, the list is empty and the page shows its
			// "none" line.
			if ( constants == null || constants.ProfileDirectory == null )
			{
				return updates;
			}
			// The folder is named after the message category's manifest type.
			string folder = Path.Combine( constants.ProfileDirectory, Category.Message.ManifestType );
			if ( !Directory.Exists( folder ) )
			{
				return updates;
			}
			foreach ( string file in Directory.GetFiles( folder ) )
			{
				if ( !CACHE_FILE.IsMatch( Path.GetFileName( file ) ) )
				{
					continue;
				}
				try
				{
					updates.Add( new KeyValuePair<DownloadedContent, DateTime>( new DownloadedContent( Category.Message, File.ReadAllText( file ) ), File.GetLastWriteTime( file ) ) );
				}
				catch ( Exception e ) when ( e is XmlException || e is ApplicationException || e is IOException )
				{
					LOG.Error( "Critical message update " + file + " could not be read: " + e.Message );
				}
			}
			return updates;
		}

		private SmartLabel AddLabel( string text )
		{
			SmartLabel label = new SmartLabel();
			label.AutoSize = true;
			label.Text = text;
			// RowCount++ places the label in the current last row index and then grows the count,
			// so each label gets a new row below the previous one.
			table_.Controls.Add( label, 0, table_.RowCount++ );
			return label;
		}
	}
}
