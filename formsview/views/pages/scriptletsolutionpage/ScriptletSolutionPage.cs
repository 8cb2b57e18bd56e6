/*
 * Shows one solution scriptlet chosen by name. The constructor stores the name and asks the shared
 * scriptlet loader for the Solution category. When the loader calls SolutionsLoaded with the list,
 * the page looks for an entry whose Name matches and replaces its own children with an HtmlView
 * that fills the page. If nothing matches, no view is added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.views;

namespace formsview.views.pages.scriptletsolutionpage
{
	/// <summary>
	/// Summary description for ScriptletSolutionPage.
	/// </summary>
	internal class ScriptletSolutionPage : UserControl
	{
		#region Constructors
		public ScriptletSolutionPage(string solutionName )
		{
			InitializeComponent();
			// The name is set before the load request so it is in place whenever SolutionsLoaded
			// runs.
			this.solutionName = solutionName;  

      MainController.Instance.ScriptletLoader.LoadCategory( Category.Solution, new OnCompleteDelegate( SolutionsLoaded ) );
		}
		#endregion //Constructors

		#region Event Handlers
		/// <summary>
		/// This is the loader's completion callback; it returns null as its ScriptletDisplayer. The
		/// name test uses exact, case-sensitive string equality. If several entries share the name,
		/// each match clears the page and adds its own view, so the last match is the one shown.
		/// </summary>
		private ScriptletDisplayer SolutionsLoaded( List<ViewableScriptlet> solutions )
		{
			Cursor = Cursors.WaitCursor;
			foreach( ViewableScriptlet vScriptlet in solutions )
			{
				if( vScriptlet.Name == solutionName )
				{
					HtmlView view = new HtmlView( DisplayStyle.Solution, "Solutions", "MainTemplate" );
					view.DisplayScriptlet(vScriptlet );
					// Clearing before adding keeps a single view on the page.
					Controls.Clear();
					Controls.Add( view );
					view.Dock = DockStyle.Fill;
				}
			}
			Cursor = Cursors.Default;
			return null;
		}
		#endregion //Event Handlers

		#region IDisposable Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
    
		#region designer 
		#region Method
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ScriptletSolutionPage
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "ScriptletSolutionPage";
			this.Size = new System.Drawing.Size(570, 537);
			this.ResumeLayout(false);

		}
		#endregion

		#region Variable
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#endregion
		      
    private string solutionName;
	}
}
