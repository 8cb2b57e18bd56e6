/*
 * Builds the diagnostics-and-tools landing page as a grid of category tiles. The designer creates
 * a three-column, two-row table of equal percent cells. The constructor then gets five tiles from
 * ImageAndLinksControl's factory and places them by list index: three across the top row and two
 * in the left cells of the bottom row, leaving the bottom-right cell empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using meldanix.controllers;
using PelviMex.Actions;
using formsview.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.models.externaltools;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.views.custom.controls;
namespace formsview.views.pages.diagnosticsandtools
{
    internal partial class DiagnosticsAndToolsPage : UserControl
    {
        private List<ImageAndLinksControl> imageAndLinksControls;

        public DiagnosticsAndToolsPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since placement writes into itemsTablePanel, which
            // the designer code creates.
            AddImageAndLinkControls();
        }


        private void AddImageAndLinkControls()
        {
            imageAndLinksControls = new List<ImageAndLinksControl>();

            // The order of these Adds fixes each tile's cell, because the placement below reads
            // the list by index 0 to 4.
            imageAndLinksControls.Add(ImageAndLinksControl.GetImageAndLinkControlOfType(ImageAndLinksControl.Type.Reports));
            imageAndLinksControls.Add(ImageAndLinksControl.GetImageAndLinkControlOfType(ImageAndLinksControl.Type.TestHardware));
            imageAndLinksControls.Add(ImageAndLinksControl.GetImageAndLinkControlOfType(ImageAndLinksControl.Type.HardDrive));
            imageAndLinksControls.Add(ImageAndLinksControl.GetImageAndLinkControlOfType(ImageAndLinksControl.Type.Help));
            imageAndLinksControls.Add(ImageAndLinksControl.GetImageAndLinkControlOfType(ImageAndLinksControl.Type.AdditionalTools));

            foreach (ImageAndLinksControl control in imageAndLinksControls)
            {
                control.Dock = DockStyle.Fill;
                this.Controls.Add(control);
            }

            {
                //Split into sets of 3 and 2
                int row = 0;
                int column = 0;

                {
                    // Post-increment puts the tiles in columns 0, 1 and 2 of row 0; the top row
                    // gets 20 pixels of top padding, against 3 for the bottom row.
                    ImageAndLinksControl control = imageAndLinksControls[0];
                    control.Padding = new Padding(10, 20, 3, 3);
                    itemsTablePanel.Controls.Add(control, column++, row);
                    control = imageAndLinksControls[1];
                    control.Padding = new Padding(10, 20, 3, 3);
                    itemsTablePanel.Controls.Add(control, column++, row);
                    control = imageAndLinksControls[2];
                    control.Padding = new Padding(10, 20, 3, 3);
                    itemsTablePanel.Controls.Add(control, column++, row);
                }

                // Only two tiles follow, so cell (2, 1) stays empty.
                column = 0;
                row = 1;
                {
                    ImageAndLinksControl control = imageAndLinksControls[3];
                    control.Padding = new Padding(10, 3, 3, 3);
                    itemsTablePanel.Controls.Add(control, column++, row);
                    control = imageAndLinksControls[4];
                    control.Padding = new Padding(10, 3, 3, 3);
                    itemsTablePanel.Controls.Add(control, column++, row);
                }
            }
        }
    }

}
