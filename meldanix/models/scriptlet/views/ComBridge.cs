/*
 * Exposes a COM-visible object whose mostly camel-case methods let script in the scriptlet view
 * call into the application. Most methods take a scriptlet name first, resolve it through
 * GetController to that scriptlet's ScriptletController, and forward the remaining arguments. A
 * few methods use static ScriptletController helpers or the owning ScriptletView instead.
 * GetJavaScriptToExecute works in the other direction and gathers script queued by each shown
 * scriptlet's controller and by the view. changePage handles two view-wide resize commands itself
 * before it delegates anything else.
 */
using System;
using meldanix.helpers.externalinterfaces;
using System.Text;
using System.Drawing;
using meldanix.models.scriptlet.controller;
 using meldanix.models.scriptlet.loader;

namespace meldanix.models.scriptlet.views
{
  /// <summary>
  /// ComVisible exposes this class to COM, and AutoDual generates a class interface from its public
  /// members. Renaming, reordering or changing the signature of a public method therefore changes
  /// what COM callers bind to.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(true)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  public class ComBridge : EmbeddableJscriptObject
  {
    static private MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ComBridge));

    /// <summary>
    /// The view that created this bridge. It supplies the scriptlet list, the JavaScript queue,
    /// resizing and browser attributes.
    /// </summary>
    private ScriptletView view_;

    public ComBridge(ScriptletView view)
    {
      view_ = view;
    }

    #region IScriptletToJscriptInterface Members

    /// <summary>
    /// Releases nothing, not even view_, so disposing the bridge leaves the view untouched.
    /// </summary>
    public void Dispose()
    {
    }

    public string getLocalizedString(string key)
    {
      // These lookups go to static ScriptletController members and take no scriptlet name, so no
      // loaded scriptlet is needed to answer them.
      return ScriptletController.GetLocalizedString(key);
    }

    public string getResourceString(string resourceName, string key)
    {
      return ScriptletController.GetResourceString(resourceName, key);
    }


    public string getEnvironmentVariable(string key)
    {
      return ScriptletController.GetEnvironmentVariable(key);
    }

    public bool doesFileExist(string resourceName)
    {
      return ScriptletController.DoesFileExist(resourceName);
    }

    /// <summary>
    /// These device property functions act on the scriptlet for the DeviceQuery
    /// and the DeviceCapability interfaces.
    /// 
    /// </summary>
    /// <param name="name">This refers to the name of the scriptlet that the operation is being requested
    /// for.</param>
    /// <param name="capability"></param>
    /// <param name="property"></param>
    /// <returns></returns>
    public string getFirstDeviceProperty(string name, string capability, string property)
    {
      // Passes WaitForUnavailableProperties.Yes, while getFirstDevicePropertyUnsafe passes No;
      // what waiting means is decided inside the controller.
      return GetController(name).GetFirstDeviceProperty(capability, property, WaitForUnavailableProperties.Yes);
    }

    public string getFirstDevicePropertyUnsafe(string name, string capability, string property)
    {
      return GetController(name).GetFirstDeviceProperty(capability, property, WaitForUnavailableProperties.No);
    }

    public string getDeviceProperties(string name, string capability, uint index, string properties, string optional)
    {
        // A null optional argument becomes the empty string before forwarding, so the controller
        // always receives a non-null value.
        return GetController(name).GetDeviceProperties(capability, index, properties, optional ?? "");
    }

    public void triggerDevicePropertyQuery(string name, string capabilities, string property, string requiredProperties, string requiredValues)
    {
      GetController(name).TriggerDevicePropertyQuery(capabilities, property, requiredProperties, requiredValues);
    }

    public string GetJavaScriptToExecute()
    {
      // Builds one script text from each scriptlet's pending JavaScript in view_.Scriptlets order,
      // each piece followed by a newline, and appends the view's own queue last. For example,
      // scriptlets returning a() and b() with a queue of c() give a(), newline, b(), newline, c().
      StringBuilder builder = new StringBuilder();

      foreach (ViewableScriptlet vs in view_.Scriptlets)
      {
        // Controllers are reached through each ViewableScriptlet rather than by name, so only
        // scriptlets held by this view contribute.
        builder.Append(vs.Scriptlet.ScriptletController.GetJavaScriptToExecute());
        builder.Append("\n");
      }

      builder.Append(view_.JavaScriptQueue.GetJavaScriptToExecute());

      return builder.ToString();
    }

    /// <summary>
    /// This function provides simple registry access to scriptlets.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <returns></returns>
    public string registryKey(string name, string key, string valueName)
    {
      return GetController(name).GetRegistryKey(key, valueName);
    }

    public bool hasShortcutMenuItem(string regex)
    {
      return ScriptletController.hasShortcutMenuItem(regex);
    }

    public string runScript(string name, string scriptName)
    {
      // Returns the empty string on success and the exception text on any failure, including an
      // unknown scriptlet name, so callers test for an empty result instead of catching.
      try
      {
        ScriptletController controller = GetController(name);
        controller.RunScript(scriptName);
        return "";
      }
      catch(Exception e)
      {
        LOG.Info("Swallowed exception: " + e);
        return e.ToString();
      }
    }

    public void abortScript(string name)
    {
      ScriptletController controller = GetController(name);
      controller.AbortScript();
    }

    public void runJavaScript(string name, string code)
    {
      try
      {
        ScriptletController controller = GetController(name);
        controller.RunJavaScript(code);
      }
      catch (Exception e)
      {
        // Exceptions, including the one from an unknown name, are logged at debug level and not
        // passed back, so the caller gets no sign of failure.
        LOG.Debug("ComBridge.runJavaScript encountered an exception:\n" + e.Message);
      }
    }

    public string runProgram(string name, string programName, string arguments)
    {
      ScriptletController controller = GetController(name);

      // Unlike runScript, failures here are not caught and propagate to the caller.
      return controller.runProgram(programName, arguments);
    }

    public void changePage(string name, string pageName)
    {
      LOG.Debug("ComBridge.changePage called. (" + pageName + ")");
      // The trimmed name is used only to test for the two view-wide commands, and every other name
      // goes to ScriptletController.changePage untrimmed. For example, "/ExpandAllActionItems "
      // trims to ExpandAllActionItems and resizes every scriptlet to ExpandedActionItem.
      string normalizedName = pageName.Trim(new char[] { '/', '\\', ' ' });
      if (normalizedName == "ExpandAllActionItems")
      {
        view_.ResizeAllScriptlets(DisplayStyle.ExpandedActionItem);
        // The queued script hides the button just used and shows its opposite, which keeps the
        // toggle in step with the new size.
        view_.JavaScriptQueue.AddJavaScript("meldanix.Hide('expand-button'); meldanix.Show('minimize-button');");
        return;
      }
      else if (normalizedName == "MimimizeAllActionItems")
      {
        view_.ResizeAllScriptlets(DisplayStyle.SmallActionItem);
        view_.JavaScriptQueue.AddJavaScript("meldanix.Hide('minimize-button'); meldanix.Show('expand-button');");
        return;
      }

      ScriptletController.changePage(pageName);
    }

    public virtual void changeScriptlet(string name, string url, string args)
    {
      ScriptletController controller = GetController(name);

      controller.changeScriptlet(url, args);
    }

    public virtual void changeScriptletThroughTroubleshooter(string name, string destination, string args)
    {
      ScriptletController controller = GetController(name);

      controller.ChangeScriptletThroughTroubleshooter(destination, args);
    }

    public void changeSize(string name, string newStyleName)
    {
      ScriptletController controller = GetController(name);

      controller.ChangeDisplayStyle(newStyleName);
    }

    public bool isStyleAvailable(string name, string styleName, string statusCode)
    {
      return GetController(name).IsStyleAvailable(styleName, statusCode);
    }

    public virtual string getAttribute(string name, string attribute)
    {
      return GetController(name).getAttribute(attribute);
    }

    public virtual void setAttribute(string name, string attribute, string value)
    {
      GetController(name).setAttribute(attribute, value);
    }

    public void ignoreAllOpenIssues(string name)
    {
      GetController(name).IgnoreAllOpenIssues();
    }

    public void ignoreIndividualIssue(string name, string checkToIgnore)
    {
      GetController(name).IgnoreIndividualIssue(checkToIgnore);
    }

    public void enableAllIssues(string name)
    {
      GetController(name).EnableAllIssues();
    }

    public void enableIndividualIssue(string name, string checkToEnable)
    {
      GetController(name).EnableIndividualIssue(checkToEnable);
    }

    public string getImageSize(string location)
    {
      return ScriptletController.GetJavaScriptImageSizeString(location);
    }

    public string getAppStateValue(string name, string key)
    {
      return GetController(name).GetApplicationStateValue(key);
    }

    public void writeAppStateValue(string name, string key, string value)
    {
      GetController(name).WriteApplicationStateValue(key, value);
    }

    public string getTempUrlToResource(string resourceName)
    {
      return ScriptletController.GetTempUrlToResource(resourceName);
    }

    public void restartRequestDelivered(string name)
    {
      GetController(name).RestartRequestDelivered();
    }

    public void logError(string message)
    {
      LOG.Error(message);
    }

    public string getBrowserAttribute(string key)
    {
      return view_.GetBrowserAttribute(key);
    }

    public void triggerViewEvent(string name, string eventName, string eventArg)
    {
      ScriptletController controller = GetController(name);

      controller.TriggerViewEvent(eventName, eventArg);
    }

    public void setBrowserHeight(string name, int height)
    {
      ScriptletController controller = GetController(name);

      controller.SetNewBrowserHeight(height);
    }

    public string getCategoryColor(string name, string category)
    {
      return GetController(name).GetCategoryColor(category);
    }

    public string getNumberOfIssuesForCategory(string name, string category)
    {
      return GetController(name).GetNumberOfIssuesForCategory(category);
    }

    public string getNumberOfScripletsForCategory(string category)
    {
      // Counts loaded scriptlets by category without any controller. An unknown category name
      // gives "0", and the count is returned as text.
      Category cat = Category.Lookup(category);
      if (cat != null)
      {
         return ScriptletLoader.Instance.GetLoadedCategory(cat).Count + "";
      }

      return "0";
    }

    public void runCodeAfterInternetAccessEnabled(string name, string codeOnEnabled)
    {
      GetController(name).RunJavaScriptAfterInternetAccessEnabled(codeOnEnabled);
    }

    public void rerunScriptlet(string name)
    {
      GetController(name).RerunScriptlet();
    }

    public string queryEventDataStoreAlerts(string name, int daysToLook, string alertType, int maxNumber)
    {
      return GetController(name).QueryEventDataStoreAlerts(daysToLook, alertType, maxNumber);
    }

    public string queryEventDataStoreScriptletStatusResults(string name, int daysToLook, string scriptletCategory, string status, string username, int maxNumber)
    {
        return GetController(name).QueryEventDataStoreScriptletStatusResults(daysToLook, scriptletCategory, status, username, maxNumber);
    }

    public string queryEventDataStoreAlerts(string name, int daysToLook, string applicationRunType, string scriptName, int maxNumber)
    {
      // This overload differs from the one above only by its extra string argument, and it asks
      // the controller for script results rather than alerts.
      return GetController(name).QueryEventDataStoreScriptResults(daysToLook, applicationRunType, scriptName, maxNumber);
    }

    public double getHighestPriorityPopupOffer(string name, string location)
    {
      return GetController(name).GetHighestPriorityPopupPriority(location);
    }

    public void displayPopupOffer(string name, string location, int mouseX, int mouseY)
    {
      GetController(name).DisplayPopupOfer(location, new Point(mouseX, mouseY));
    }

    public string observeButtonOfferPriorities(string name, string location, double minimumPriorityValue)
    {
      return GetController(name).ObserveButtonOfferPriorities(location, minimumPriorityValue);
    }

    public void displayHoverPopup(string name, string buttonName, int left, int top, int width, int height, bool closeManagedExternally)
    {
      GetController(name).DisplayHoverPopup(buttonName, left, top, width, height, closeManagedExternally);
    }

    public void closeHoverPopup(string name, string buttonName)
    {
      GetController(name).CloseHoverPopup(buttonName);
    }

    #region Payload delivery functions

    public void downloadPayload(string name, string url, string md5, string title)
    {
      // The bridge keeps no payload state of its own, and each payload call is forwarded to the
      // named scriptlet's controller.
      GetController(name).DownloadPayload(url, md5, title);
    }

    public void installPayload(string name)
    {
      GetController(name).InstallPayload();
    }

    public string payloadStatus(string name)
    {
      return GetController(name).PayloadStatus();
    }

    public void registerPayload(string name, string url, string hash, string title, string version, string status, bool operationIsDisplayed)
    {
      GetController(name).RegisterPayload(url, hash, title, version, status, operationIsDisplayed);
    }

    public void ignorePayload(string name)
    {
      GetController(name).IgnorePayload();
    }

    #endregion

    public void requestAjaxResponse(string name, string url, string functionToExecuteOnSuccess, string functionToExecuteOnFailure, bool cacheResponse)
    {
      GetController(name).GetAjaxResponse(url, functionToExecuteOnSuccess, functionToExecuteOnFailure, cacheResponse);
    }

    public void downloadImage(string name, string url, string functionToExecuteOnSuccess, string functionToExecuteOnFailure)
    {
      GetController(name).DownloadImage(url, functionToExecuteOnSuccess, functionToExecuteOnFailure);
    }

    public void downloadMessage(string name, string url, string functionToExecuteOnSuccess, string functionToExecuteOnFailure, string messageName)
    {
      GetController(name).DownloadMessage(url, functionToExecuteOnSuccess, functionToExecuteOnFailure, messageName);
    }

    public void downloadProxyDescription(string name, string url, string functionToExecuteOnSuccess, string functionToExecuteOnFailure)
    {
      GetController(name).DownloadProxyDescription(url, functionToExecuteOnSuccess, functionToExecuteOnFailure);
    }

    public void sendTrackingInformation(string name, string url)
    {
      GetController(name).SendTrackingInformation(url);
    }

    public void redisplayCategory(string name, string category, string functionToExecute)
    {
      GetController(name).RedisplayCategory(category, functionToExecute);
    }

    public string getFirstScriptletInCategory(string name, string category)
    {
      return GetController(name).GetFirstScriptletInCategory(category);
    }

    public void displayLearnMoreMessage(string name)
    {
      GetController(name).DisplayLearnMoreMessage();
    }

    public void loadScriptletFromFile(string name, string file, string functionToExecuteOnSuccess)
    {
      GetController(name).LoadScriptletFromFile(file, functionToExecuteOnSuccess);
    }

    public double getNamedRandomNumber(string numberName)
    {
      return ScriptletController.GetNamedRandomNumber(numberName);
    }

    public void decayPriority(string name)
    {
      GetController(name).DecayPriority();
    }


    /// <summary>
    /// Used to clear any additional information being collected by the GAPI.
    /// </summary>
    /// <param name="name"></param>
    public void clearGapiInfo(string name)
    {
      // clearGapiInfo, storeGapiInfo and gapiInfoComplete are separate calls into the same
      // controller, and the bridge does not enforce any order between them.
      GetController(name).ClearGapiInfo();
    }

    /// <summary>
    /// Used to store information gathered by the GAPI.
    /// </summary>
    /// <param name="name"></param>
    public void storeGapiInfo(string name, int x, int y, int width, int height, string text, string id, string type, 
     string action)
    {
      GetController(name).StoreGapiInfo(x, y, width, height, text, id, type, action);
    }

    public void gapiInfoComplete(string name)
    {
      GetController(name).GapiInfoComplete();
    }

    public void showDismissedMessages()
    {
      // Takes no scriptlet name; the reset goes straight to the static
      // DismissFlag.ResetAllDismissedFlags rather than through a controller.
      DismissFlag.ResetAllDismissedFlags();
    }

    #endregion

    #region Converting names into resources

    private ScriptletController GetController(string name)
    {
      // An unknown name gives null, and the forwarding methods above use the result without a
      // check. Callers naming a scriptlet that is not loaded therefore get a
      // NullReferenceException, except where runScript and runJavaScript catch it.
      Scriptlet scriptlet = ScriptletLoader.Instance.GetLoadedScriptlet(name);
      if (scriptlet != null)
      {
        return scriptlet.ScriptletController;
      }
      else
      {
        return null;
      }
    }

    #endregion


    /// <summary>
    /// Does nothing here. It is virtual, like changeScriptlet and the attribute accessors, so a
    /// subclass can supply behavior.
    /// </summary>
    public virtual void SetInitialState(string regionName, string initialStateName)
    {
    }
  }
}
