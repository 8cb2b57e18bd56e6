// The functions every scriptlet page has: the page runs the JavaScript the program queues for it,
// and shows and hides its parts.
var meldanix = window.meldanix || {};
meldanix.callback = meldanix.callback || {};
meldanix.diagnostics = meldanix.diagnostics || { callbacks: {} };

meldanix.Poll = function() {
  var code = window.external.GetJavaScriptToExecute();
  if (code) {
    try { eval(code); } catch (e) { window.external.logError('' + (e.message ? e.message : e)); }
  }
  window.setTimeout(meldanix.Poll, 100);
};

meldanix.Show = function(id) {
  var element = document.getElementById(id);
  if (element) { element.style.display = ''; }
};

meldanix.Hide = function(id) {
  var element = document.getElementById(id);
  if (element) { element.style.display = 'none'; }
};

// A scriptlet shown in a page of several: its own part of the page, made the first time.
meldanix.Place = function(name, html) {
  var element = document.getElementById('scriptlet-' + name);
  if (!element) {
    element = document.createElement('div');
    element.id = 'scriptlet-' + name;
    document.getElementById('scriptlets').appendChild(element);
  }
  element.innerHTML = html;
};

meldanix.DisplayActionItem = function(name, page, status, html) { meldanix.Place(name, html); };
meldanix.DisplayOffer = function(name, page, position, html) { meldanix.Place(name, html); };
meldanix.DisplayMessage = function(name, page, html) { meldanix.Place(name, html); };
meldanix.DisplayMessageContainer = function(name, page, html) { meldanix.Place(name, html); };
meldanix.DisplayMessagePreview = function(name, page, html) { meldanix.Place(name, html); };
meldanix.DisplayOfferPreview = function(name, page, html) { meldanix.Place(name, html); };
meldanix.DisplayHoverPopup = function(name, page, button, html) { meldanix.Place(name, html); };

meldanix.RemoveScriptlet = function(name) {
  var element = document.getElementById('scriptlet-' + name);
  if (element) { element.parentNode.removeChild(element); }
};

meldanix.ActivateUrl = function(url, name) { window.external.changeScriptlet(name, url, ''); };
meldanix.OnStyleChanged = function(name) { };
meldanix.SetBrowserWidth = function(width) { };
meldanix.SetFocusToFirstControl = function() { };
meldanix.SetFocusToLastControl = function() { };
meldanix.UpdatePayloadButton = function() { };
