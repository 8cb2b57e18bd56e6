using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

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
using meldanix.models.properties;

namespace formsview.views.pages.solutions
{
	/// <summary>
	/// Summary description for TroubleshooterPage.
	/// </summary>
	internal class TroubleshooterPage : UserControl
	{
		#region Constructors
		public TroubleshooterPage( string troubleshooterName )
		{
			troubleshooterName_ = troubleshooterName;

			// InitializeComponent must run first, because the load callbacks add views to
			// borderPanel_.
			InitializeComponent();
			InitializeTroubleshooter();
		}
		#endregion //Constructors

		#region Methods
		void InitializeTroubleshooter()
		{
			MainController.Instance.ScriptletLoader.LoadCategory(Category.Solution, new OnCompleteDelegate(OnSolutionsLoaded) );
			MainController.Instance.ScriptletLoader.LoadCategory(Category.Troubleshooter, new OnCompleteDelegate(OnTroubleshootersLoaded) );
		}
		#region Event Handlers
	  /// <summary>
	  /// Lets whichever callback completes second, solutions or troubleshooters, be the only one
	  /// that starts OnEverythingLoaded.
	  /// </summary>
	  private object mutex_ = new object();
	  private ScriptletDisplayer OnSolutionsLoaded( List<ViewableScriptlet> solutions )
		{      
		  lock( mutex_ )
		  {
		    loadedSolutions_ = solutions;
        // A null solutions list leaves the page waiting, just as if solutions had not arrived.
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
      // The argument is not kept; the troubleshooter is later fetched by name from the loader.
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

			// Otherwise the restart flag is cleared before the placeholder is built, so the prior
			// state is restored only once.
			if( shouldLoadPriorState == ApplicationStatus.RestartStatus.NoRestart )
			{
				if( !TryToLoadTroubleshooter(troubleshooterName_) )
				{
					// Fallback: the troubleshooter name is used as a solution name, with no
					// troubleshooter arguments.
					LoadSolution( troubleshooterName_, "" );
				}
			}
			else
			{
				//Do not allow application to restart again.
				ApplicationStatus.Instance.ShouldLoadPriorState = ApplicationStatus.RestartStatus.NoRestart;

				//In this case, create a solution view with nothing important shown
				//Will defer to the continue event listener to actually load the file
				CreateScriptletView( null, "" );
			}
		}

		/// <summary>
		/// True only when the troubleshooter exists and the solution for its start node was found.
		/// Example arguments: "troubleshooter-name=Net&amp;troubleshooter-current-node=n1".
		/// </summary>
		bool TryToLoadTroubleshooter( string troubleshooterName )
		{
			ScriptletLoader loader = MainController.Instance.ScriptletLoader;

			Troubleshooter troubleshooter = loader.GetLoadedTroubleshooter( troubleshooterName );
			
			if( troubleshooter != null )
			{
				string startNode = troubleshooter.StartNode;
				string solutionName = troubleshooter.GetNodeSolution( startNode );
			
				StringBuilder arguments = new StringBuilder();
				arguments.Append( "troubleshooter-name=" + troubleshooterName );
				arguments.Append( "&troubleshooter-current-node=" + startNode );

				Scriptlet scriptlet = LoadSolution( solutionName, arguments.ToString() ) ;

				if( scriptlet != null )
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// First match by name wins. Returns null, with no view created, when none matches.
		/// </summary>
		private Scriptlet LoadSolution( string solutionName, string arguments )
		{
			foreach( ViewableScriptlet vScriptlet in loadedSolutions_ )
			{
				if( vScriptlet.Name == solutionName )
				{
					CreateScriptletView( vScriptlet, arguments );
					return vScriptlet.Scriptlet;
				}
			}
			return null;
		}

		/// <summary>
		/// A null scriptlet gives an empty view on "SolutionTemplate"; otherwise the
		/// "Troubleshooter" template is used with the given arguments. Each call adds another view
		/// to borderPanel_, and scriptletView_ then refers only to the newest one.
		/// </summary>
		void CreateScriptletView( ViewableScriptlet scriptlet, string arguments )
		{
			if( scriptlet == null )
			{
				scriptletView_ = new View( "Troubleshooter", "SolutionTemplate" );
			}
			else
			{
				scriptletView_ = new View( scriptlet, "Troubleshooter", "Troubleshooter", arguments.ToString() );
			}

			// Fill docking sizes the view to the bordered panel's interior.
			scriptletView_.Dock = DockStyle.Fill;
			borderPanel_.Controls.Add( scriptletView_ );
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
		#region Method
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.borderPanel_  = new meldanix.views.custom.controls.BorderedImagePanel();

			// 
			// borderPanel_
			// 
			this.borderPanel_.Location = new System.Drawing.Point(0, 0);
			this.borderPanel_.Name = "borderPanel_";
			this.borderPanel_.Size = new System.Drawing.Size(890, 475);
			this.borderPanel_.TabIndex = 0;
			this.borderPanel_.ImageSet = "scriptlets\\panels\\troubleshooters";
			this.borderPanel_.layout_ = ImageLayout.Stretch;

			// 
			// TroubleshooterPage
			// 
			this.AutoScaleMode = AutoScaleMode.None;

			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.Controls.Add(borderPanel_);
			this.Name = "TroubleshooterPage";
			this.Size = new System.Drawing.Size(789, 528);
			this.ResumeLayout(false);

		}
		#endregion //Method
		#region Variable
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
    
		private meldanix.views.custom.controls.BorderedImagePanel borderPanel_;
    
		#endregion

		#endregion

		#region Variables
		string troubleshooterName_;

		//do not need to keep track of troubleshooter "interface" container.
		//Only keep around the portion that varies from one solution to the other
		View scriptletView_;

		//the list of all solutions returned by the scriptlet loader
		List<ViewableScriptlet>		loadedSolutions_;
    bool areTroubleshootersLoaded_;
		#endregion //Variables
	}
}
