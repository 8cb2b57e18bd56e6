/*
 * A Windows Forms user control holding a public SmartLabel, created with each instance, and a
 * CategoryNode field that stays null until a caller assigns it.
 */
using System.Windows.Forms;

using meldanix.controllers;
using meldanix.models.properties;
using meldanix.helpers.externalinterfaces;
using asapi;
using meldanix.views.models;
using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.util;
using meldanix.controllers.actions;
using meldanix.views.navigation;
using PelviMex;
using meldanix.models;



namespace formsview.telrivo.UI.views {
	class TelrivoDevice : UserControl {
        public  SmartLabel label = new SmartLabel();
		public CategoryNode cn;
	
		public TelrivoDevice() {
			
        }

    }
}
