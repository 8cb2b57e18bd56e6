using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Opens the program's help: a window with the engine's help topics (a topic per test
	/// module, holding a topic per test) beside the text of the chosen one. Made for a test or a
	/// category, it opens at the test's topic or at the topic of the category's first module.
	/// </summary>
	public class ShowHelpWindow : IAction
	{
		private readonly string topic_;

		public ShowHelpWindow()
		{
		}

		public ShowHelpWindow( Test test )
		{
			topic_ = test.keyInModule();
		}

		public ShowHelpWindow( CategoryNode category )
		{
			if ( category.ModuleCount() > 0 )
			{
				topic_ = category.ModuleAtIndex( 0 ).localizedName();
			}
		}

		public void Execute()
		{
			Form window = new Form();
			window.Text = MeldanixLocalization.GetString( "Helppage.apphelp.title" );
			window.Size = new Size( 700, 500 );
			window.StartPosition = FormStartPosition.CenterScreen;

			TextBox text = new TextBox();
			text.Multiline = true;
			text.ReadOnly = true;
			text.ScrollBars = ScrollBars.Vertical;
			text.Dock = DockStyle.Fill;

			TreeView topics = new TreeView();
			topics.Dock = DockStyle.Left;
			topics.Width = 250;
			topics.HideSelection = false;
			topics.AfterSelect += delegate( object sender, TreeViewEventArgs e ) {
				text.Text = (string)e.Node.Tag;
			};

			asapi.HelpProvider help = asapicsharp.getHelpProvider();
			for ( uint i = 0; i < help.numChildren(); i++ )
			{
				topics.Nodes.Add( Topic( help.childAt( i ) ) );
			}

			window.Controls.Add( text );
			window.Controls.Add( topics );
			if ( topic_ != null )
			{
				TreeNode[] found = topics.Nodes.Find( topic_, true );
				if ( found.Length > 0 )
				{
					topics.SelectedNode = found[0];
				}
			}
			window.Show();
		}

		private static TreeNode Topic( HelpNode node )
		{
			TreeNode topic = new TreeNode( node.name() );
			topic.Name = node.key();
			topic.Tag = node.content();
			for ( uint i = 0; i < node.numChildren(); i++ )
			{
				topic.Nodes.Add( Topic( node.childAt( i ) ) );
			}
			return topic;
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "Helppage.apphelp.title" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
