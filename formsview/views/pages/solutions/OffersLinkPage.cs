/*
 * Hosts an auto-scrolling, top-down flow panel named for offers and asks the shared scriptlet
 * loader for the Offer category when constructed. The completion callback OnOffersLoaded receives
 * the loaded list but adds nothing to the panel and returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.controllers.filters;
using meldanix.helpers.externalinterfaces;
using meldanix.models;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.views;

namespace formsview.views.pages.solutions
{
  /// <summary>
  /// Summary description for OffersLinkPage.
  /// </summary>
  internal class OffersLinkPage : UserControl
  {
    #region Constructors
    public OffersLinkPage()
    {
      InitializeComponent();

      // The designer code leaves scrolling off, so it is turned on here so the panel can scroll
      // when its contents outgrow it.
      offerViewer.AutoScroll = true;

      // The callback is wrapped as an OnCompleteDelegate, which takes the loaded list and returns
      // a ScriptletDisplayer.
      MainController.Instance.ScriptletLoader.LoadCategory( Category.Offer, new OnCompleteDelegate( OnOffersLoaded ) );
    }
    #endregion //Constructors

    #region Overrides
    /// <summary>
    /// Only defers to the base painting.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint( pe );
    }
    #endregion //Overrides
    #region Event Handlers
    /// <summary>
    /// Ignores the list it is given and returns null as its ScriptletDisplayer.
    /// </summary>
    private ScriptletDisplayer OnOffersLoaded( List<ViewableScriptlet> offers )
    {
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
			this.offerViewer = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// offerViewer
			// 
			this.offerViewer.Anchor = ( (System.Windows.Forms.AnchorStyles)(( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
			| System.Windows.Forms.AnchorStyles.Left ) 
			| System.Windows.Forms.AnchorStyles.Right )));
			this.offerViewer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.offerViewer.Location = new System.Drawing.Point(7, 11);
			this.offerViewer.Name = "offerViewer";
			this.offerViewer.Size = new System.Drawing.Size(475, 467);
			this.offerViewer.TabIndex = 0;
			// 
			// OffersLinkPage
			// 
			this.Controls.Add(this.offerViewer);
			this.Name = "OffersLinkPage";
			this.Size = new System.Drawing.Size(493, 489);
			this.ResumeLayout(false);

		}
		#endregion //Method

		#region Variable
    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The panel is anchored on all four edges, so its margins stay fixed as the page resizes.
		/// At design size it sits at (7, 11) and is 475x467 inside 493x489, which leaves 493-7-475
		/// = 11 pixels on the right and 489-11-467 = 11 on the bottom.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel offerViewer;
		#endregion //Variable
    
		#endregion //designer
  }
}
