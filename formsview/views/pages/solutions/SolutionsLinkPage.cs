/*
 * Shows a troubleshooter's starting solution, or a plain solution, once both the Solution and
 * Troubleshooter categories have loaded. The constructor asks the shared loader for both
 * categories. Each completion callback records its part under one lock and calls
 * OnEverythingLoaded only when the solution list is non-null and the troubleshooter flag is set,
 * so whichever callback completes the pair starts the display. OnEverythingLoaded first treats the
 * name as a troubleshooter and falls back to a solution of that name. When the application status
 * asks for a prior state, it clears that status and adds an empty view instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using meldanix.controllers;
using meldanix.controllers.filters;
using meldanix.helpers.externalinterfaces;
using meldanix.models;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.views;
using View = meldanix.models.scriptlet.views.solution.View;
using meldanix.models.scriptlet.troubleshooter;

namespace formsview.views.pages.solutions
{
	/// <summary>
	/// Summary description for SolutionsLinkPage.
	/// </summary>
	internal class SolutionsLinkPage : UserControl
	{
		#region Constructors
		public SolutionsLinkPage( string solutionName )
		{
			// Stored before the loads are requested because the callbacks read it.
			solutionName_ = solutionName;

			InitializeComponent();
			MainController.Instance.ScriptletLoader.LoadCategory(Category.Solution, new OnCompleteDelegate(OnSolutionsLoaded) );
			MainController.Instance.ScriptletLoader.LoadCategory(Category.Troubleshooter, new OnCompleteDelegate(OnTroubleshootersLoaded) );
		}
		#endregion //Constructors

		#region Methods
		#region Event Handlers
	  /// <summary>
	  /// This single lock covers the list, the flag and the readiness check, so the two callbacks
	  /// cannot interleave between recording their part and testing for completion.
	  /// </summary>
	  private object mutex_ = new object();
		private ScriptletDisplayer OnSolutionsLoaded( List<ViewableScriptlet> solutions )
		{      
		  lock( mutex_ )
		  {
		    loadedSolutions_ = solutions;
        // The list doubles as the solutions-loaded marker, so a null list from the loader leaves
        // the page waiting.
        if( loadedSolutions_ != null && areTroubleshootersLoaded_ )
        {
          OnEverythingLoaded();
        }
      }
		return null;
	  }

		private ScriptletDisplayer OnTroubleshootersLoaded( List<ViewableScriptlet> viewable )
		{      
		  lock( mutex_ )
		  {
      // Only the flag is recorded, not the list. TryToLoadTroubleshooter later asks the loader for
      // the troubleshooter by name.
      areTroubleshootersLoaded_ = true;
        if( loadedSolutions_ != null && areTroubleshootersLoaded_ )
        {
          OnEverythingLoaded();
        }
		  }
		return null;
	  }

		private void OnEverythingLoaded()
		{
			//Get value to see if we need to restart the application after download
			ApplicationStatus.RestartStatus shouldLoadPriorState = ApplicationStatus.Instance.ShouldLoadPriorState;

			if( shouldLoadPriorState == ApplicationStatus.RestartStatus.NoRestart )
			{
				if( !TryToLoadTroubleshooter(solutionName_) )
				{
					LoadSolution( solutionName_, "" );
				}
			}
			else
			{
				//Do not allow application to restart again.
				ApplicationStatus.Instance.ShouldLoadPriorState = ApplicationStatus.RestartStatus.NoRestart;

				//In this case, create a solution view with nothing important shown
				//Will defer to the continue event listener to actually load the file
				View view = new View( "Troubleshooter", "SolutionTemplate" );
				solutionViewer.Controls.Add( view );
			}
		}

		/// <summary>
		/// Returns true only when a troubleshooter with this name is loaded and the solution mapped
		/// to its start node is in loadedSolutions_. For name Net and start node n1, the arguments
		/// become troubleshooter-name=Net&amp;troubleshooter-current-node=n1, and the values are
		/// not encoded.
		/// </summary>
		bool TryToLoadTroubleshooter( string troubleshooterName )
		{
			ScriptletLoader loader = MainController.Instance.ScriptletLoader;

			Troubleshooter troubleshooter = loader.GetLoadedTroubleshooter( troubleshooterName );
			
			if( troubleshooter != null )
			{
				string startNode = troubleshooter.StartNode;
				string solutionName = troubleshooter.GetNodeSolution( startNode );
			
				System.Text.StringBuilder arguments = new System.Text.StringBuilder();
				arguments.Append( "troubleshooter-name=" + troubleshooterName );
				arguments.Append( "&troubleshooter-current-node=" + startNode );

				// A null result here makes the method return false, and OnEverythingLoaded then
				// tries a solution named after the original name with empty arguments.
				meldanix.models.scriptlet.Scriptlet scriptlet = LoadSolution( solutionName, arguments.ToString() ) ;

				if( scriptlet != null )
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Searches loadedSolutions_ linearly by exact name and adds a View for the first match,
		/// returning its Scriptlet. It returns null and adds nothing when no name matches. It needs
		/// loadedSolutions_ to be non-null, which the callbacks check before calling
		/// OnEverythingLoaded.
		/// </summary>
		private meldanix.models.scriptlet.Scriptlet LoadSolution( string solutionName, string arguments )
		{
			foreach( ViewableScriptlet vScriptlet in loadedSolutions_ )
			{
				if( vScriptlet.Name == solutionName )
				{
					View jaguar = new View( vScriptlet, "Troubleshooter", "SolutionTemplate", arguments.ToString() );
					// Views are appended rather than replaced, so the top-down flow panel stacks
					// them in the order they are added.
					solutionViewer.Controls.Add( jaguar );
					return vScriptlet.Scriptlet;
				}
			}
			return null;
		}
		#endregion //Event Handlers
		#endregion //Methods
		#region IDisposable Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region designer
		#region Methods

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.solutionViewer = new meldanix.views.custom.controls.DoubleBufferedFlowLayoutPanel( components );
      this.SuspendLayout();
      // 
      // solutionViewer
      // 
      this.solutionViewer.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top
                    | System.Windows.Forms.AnchorStyles.Bottom )
                    | System.Windows.Forms.AnchorStyles.Left )
                    | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.solutionViewer.AutoScroll = true;
      this.solutionViewer.AutoSize = true;
      this.solutionViewer.BackColor = System.Drawing.Color.White;
      this.solutionViewer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.solutionViewer.Location = new System.Drawing.Point( 0, 4 );
      this.solutionViewer.Margin = new System.Windows.Forms.Padding( 0 );
      this.solutionViewer.Name = "solutionViewer";
      this.solutionViewer.Size = new System.Drawing.Size( 507, 487 );
      this.solutionViewer.TabIndex = 1;
      // 
      // SolutionsLinkPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add( this.solutionViewer );
      this.Name = "SolutionsLinkPage";
      this.Size = new System.Drawing.Size( 510, 542 );
      this.ResumeLayout( false );
      this.PerformLayout();

		}
		#endregion //Methods
		#region Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion //Variables

		#endregion //designer
		#region Variables

		string						solutionName_;
		List<ViewableScriptlet>		loadedSolutions_;
		private meldanix.views.custom.controls.DoubleBufferedFlowLayoutPanel solutionViewer;
    /// <summary>
    /// Set by OnTroubleshootersLoaded and never cleared.
    /// </summary>
    bool areTroubleshootersLoaded_;
		#endregion //Variables
	}
}
