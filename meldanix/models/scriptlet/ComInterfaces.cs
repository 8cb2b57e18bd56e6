/*
 * Gives script code a COM object for reaching the host. Each public method forwards to one of
 * three places: the code-runner manager for task data and results, static ScriptletController
 * helpers for strings, resources and environment lookups, or the ScriptletController of the
 * scriptlet named in the call. GetController resolves those names by asking the scriptlet loader
 * first and then falling back to the manager's code-runner scriptlet. A few calls are wrapped in
 * MainControllerStorage.Get.Invoke so that the controller work runs on the main UI thread.
 * ComResultData is the read-only record that GetNextTaskData hands back to script.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using meldanix.Utility;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using Meldanix.DataStore;

namespace meldanix.models.scriptlet
{
    /// <summary>
    /// AutoDual builds a dual class interface from the public members, so script can call each
    /// public method by name through IDispatch; every public member here is part of the scriptable
    /// surface.
    /// </summary>
    [ComVisible(true),
     ClassInterface(ClassInterfaceType.AutoDual)]
    public class ComResponder : meldanix.helpers.externalinterfaces.JScriptQueryActions, meldanix.helpers.externalinterfaces.JavaScriptProvider, meldanix.helpers.externalinterfaces.EmbeddableJscriptObject
    {
        private static meldanix.helpers.externalinterfaces.MeldanixLog LOG = meldanix.helpers.externalinterfaces.MeldanixLog.GetLogger(typeof(ComResponder));
        
        /// <summary>
        /// Supplies queued task data, receives results and exceptions, and provides the code-runner
        /// scriptlet that GetController falls back to.
        /// </summary>
        private InternalDynamicCodeRunnerInterface manager_;
        /// <summary>
        /// Answers GetJavaScriptToExecute; it is set by the constructor and can be replaced later
        /// through the View setter.
        /// </summary>
        private meldanix.helpers.externalinterfaces.JavaScriptProvider provider_;
        
        internal ComResponder(InternalDynamicCodeRunnerInterface manager, meldanix.helpers.externalinterfaces.JavaScriptProvider provider)
        {
	    LOG.Debug("ComResponder constructor called.");
            manager_ = manager;
            provider_ = provider;
        }
	
	public void Dispose()
	{
	}
        
        /// <summary>
        /// The setter is write-only, so a new provider can be swapped in after construction without
        /// script being able to read the current one.
        /// </summary>
        public meldanix.helpers.externalinterfaces.JavaScriptProvider View
        {
            set { provider_ = value; }
        }

	/// <summary>
	/// Takes the next pending task from the manager; script then reads its Id, JScript and
	/// WasSuccessful properties.
	/// </summary>
	public ComResultData GetNextTaskData()
	{
	    return manager_.GetNextTaskData();
	}
	
	public void SetResult(string id, string result)
        {
            manager_.SetResult(id, result);
        }

	/// <summary>
	/// The boolean comes straight from the manager and is passed back to script unchanged.
	/// </summary>
	public bool SetException(string id, string exceptionInfo)
	{
	    return manager_.SetException(id, exceptionInfo);
	}
	
	public string getLocalizedString(string key)
        {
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

	public string getTempUrlToResource(string resourceName)
	{
	    return ScriptletController.GetTempUrlToResource(resourceName);
	}

	/// <summary>
	/// Differs from getFirstDevicePropertyUnsafe only in passing WaitForUnavailableProperties.Yes
	/// instead of No.
	/// </summary>
	public string getFirstDeviceProperty(string name, string capability, string property)
        {
	    return GetController(name).GetFirstDeviceProperty(capability, property, WaitForUnavailableProperties.Yes);
        }

	public string getFirstDevicePropertyUnsafe(string name, string capability, string property)
        {
	    return GetController(name).GetFirstDeviceProperty(capability, property, WaitForUnavailableProperties.No);
        }

	public void triggerDevicePropertyQuery(string name, string capabilities, string property, string requiredProperties, string requiredValues)
	{
	    GetController(name).TriggerDevicePropertyQuery(capabilities, property, requiredProperties, requiredValues);
	}

	public string getDeviceProperties(string name, string capability, uint index, string properties, string optional)
	{
	    // A null optional list becomes an empty string, so the controller never receives null for
	    // that argument.
	    return GetController(name).GetDeviceProperties(capability, index, properties, optional == null?"":optional);
	}

	public string GetJavaScriptToExecute() 
        {
            return provider_.GetJavaScriptToExecute();
        }

	public string registryKey(string name, string key, string valueName)
	{
	    return GetController(name).GetRegistryKey(key, valueName);
	}
	
	public bool hasShortcutMenuItem(string regex)
        {
            return ScriptletController.hasShortcutMenuItem(regex);
        }

	/// <summary>
	/// The code runs inside a delegate handed to Invoke, and the delegate asserts it is on the main
	/// UI thread before it touches the controller.
	/// </summary>
	public void runJavaScript(string name, string code)
        {
            LOG.Debug("ComResponder.runJavaScript called:\n" + code);
	    MainControllerStorage.Get.Invoke(
		delegate()
		{
                    MainControllerStorage.Get.AssertIsMainUIThread();
		    // Any exception from the controller is logged at debug level with its message only and
		    // is not rethrown, so the calling script gets no error back.
		    try
		    {
			GetController(name).RunJavaScript(code);
		    }
		    catch(Exception e)
		    {
			LOG.Debug("ComResponder.runJavaScript threw an exception:\n" + e.Message);		    
		    }
		}
		);
        }

        public string runProgram(string name, string programName, string arguments)
        {
            LOG.Debug("ComResponder.runProgram called.");
	    // The delegate returns nothing, so it appends the program's output to this captured
	    // builder, which is read after Invoke returns.
	    StringBuilder result = new StringBuilder();
	    MainControllerStorage.Get.Invoke(
		delegate()
		{
                    MainControllerStorage.Get.AssertIsMainUIThread();
		    result.Append(GetController(name).runProgram(programName, arguments));
		}
		);
            return result.ToString();
        }

        public string getAttribute(string name, string attribute)
        {
            try
            {
                ScriptletController controller = GetController(name);
                // When no scriptlet matches the name, an empty string is returned in place of an
                // attribute value.
                if (controller != null) return controller.getAttribute(attribute);
                else return "";
            }
            catch (Exception e)
            {
                // Logs the name, attribute, message and stack trace, then rethrows with a bare
                // throw so the exception keeps its original stack trace.
                LOG.Error("Exception in getAttribute with parameters: name - " + name + " attribute - " + attribute + ". " + e.Message + " " + e.StackTrace);
                throw;
            }
        }

        public void setAttribute(string name, string attribute, string value)
        {
            ScriptletController controller = GetController(name);
            // If no controller matches the name, nothing is set.
            if (controller != null) controller.setAttribute(attribute, value);
        }

        /// <summary>
        /// Returns an empty string for every key.
        /// </summary>
        public string getBrowserAttribute(string key)
        {
            return "";
        }

	public void triggerViewEvent(string name, string eventName, string eventArg)
	{
	    GetController(name).TriggerViewEvent(eventName, eventArg);
	}
	
	public void runCodeAfterInternetAccessEnabled(string name, string codeOnEnabled)
	{
	    GetController(name).RunJavaScriptAfterInternetAccessEnabled(codeOnEnabled);
	}

	/// <summary>
	/// Runs on the main UI thread like runJavaScript, but exceptions are not caught inside this
	/// delegate.
	/// </summary>
	public void ignoreAllOpenIssues(string name)
        {
	    MainControllerStorage.Get.Invoke(
		 delegate()
		 {
		     MainControllerStorage.Get.AssertIsMainUIThread();
		     ScriptletController controller = GetController(name);
		     controller.IgnoreAllOpenIssues();
		 }
		);
	}

	public string getAppStateValue(string name, string key)
	{
	    return GetController(name).GetApplicationStateValue(key);
	}
	
	public void writeAppStateValue(string name, string key, string value)
	{
	    GetController(name).WriteApplicationStateValue(key, value);
	}

        public void logError(string message)
        {
            LOG.Error(message);
        }

	public void downloadPayload(string name, string url, string md5, string title)
	{
	    GetController(name).DownloadPayload(url, md5, title);
	}

	public void installPayload(string name)
	{
            GetController(name).InstallPayload();
	}

	public string getImageSize(string location)
	{
	    return ScriptletController.GetJavaScriptImageSizeString(location);
	}

	public void registerPayload(string name, string url, string hash, string title, string version, string status,
				    bool operationIsDisplayed)
	{
	    GetController(name).RegisterPayload(url, hash, title, version, status, operationIsDisplayed);
	}

	public void ignorePayload(string name)
	{
	    GetController(name).IgnorePayload();
	}

	public void requestAjaxResponse(string name, string url, string functionToExecuteOnSuccess, string functionToExecuteOnFailure, bool cacheResponse)
	{
	    GetController(name).GetAjaxResponse(url, functionToExecuteOnSuccess, functionToExecuteOnFailure, cacheResponse);
	}

	public void downloadImage(string name, string url, string functionToExecuteOnSuccess, string functionToExecuteOnFailure)
	{
	    GetController(name).DownloadImage(url, functionToExecuteOnSuccess, functionToExecuteOnFailure);
	}

	public void downloadMessage(string name, string url,
				    string functionToExecuteOnSuccess, string functionToExecuteOnFailure, string messageName)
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

	public void rerunScriptlet(string name)
	{
            GetController(name).RerunScriptlet();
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

	public double getNamedRandomNumber(string numberName)
	{
	    return ScriptletController.GetNamedRandomNumber(numberName);
	}
	
	public void decayPriority(string name)
	{
	    GetController(name).DecayPriority();
	}

	public void clearGapiInfo(string name)
	{
	    GetController(name).ClearGapiInfo();
	}

	public void storeGapiInfo(string name, int x, int y, int width, int height, string text, string id, string type, string action)
	{
	    GetController(name).StoreGapiInfo(x, y, width, height, text, id, type, action);
	}

	public void gapiInfoComplete(string name)
	{
	    GetController(name).GapiInfoComplete();
	}

	public string queryEventDataStoreAlerts(string name, int daysToLook, string alertType, int maxNumber)
	{
	    return GetController(name).QueryEventDataStoreAlerts(daysToLook, alertType, maxNumber);
	}

	public string queryEventDataStoreScriptletStatusResults(string name, int daysToLook, string scriptletCategory,
                                                                string status, string username, int maxNumber)
	{
	    return GetController(name).QueryEventDataStoreScriptletStatusResults(daysToLook, scriptletCategory,
                                                                                 status, username, maxNumber);
	}

	/// <summary>
	/// Shares its name with the alerts query but takes a different parameter list, a run type and a
	/// script name. It forwards to the script-results query, not the alerts query.
	/// </summary>
	public string queryEventDataStoreAlerts(string name, int daysToLook, string applicationRunType, string scriptName, int maxNumber)
	{
	    return GetController(name).QueryEventDataStoreScriptResults(daysToLook, applicationRunType, scriptName, maxNumber);
	}

        /// <summary>
        /// Resolves a scriptlet name to its controller: first from the loader's loaded scriptlets,
        /// then from the manager's code-runner scriptlet if its Name equals the argument. If the
        /// loader instance is null, or neither source matches, the method returns null.
        /// </summary>
        private ScriptletController GetController(string name)
        {
	    ScriptletLoader loader = ScriptletLoader.Instance;

	    if(loader != null)
	    {
		Scriptlet s = loader.GetLoadedScriptlet(name);
		
		if(s != null)
		{
		    return s.ScriptletController;
		}
		
		// This is reached only after the loader lookup misses, so a loaded scriptlet with the same
		// name takes precedence over the code-runner scriptlet.
		Scriptlet codeRunnerScriptlet = manager_.GetCodeRunnerScriptlet();
		
		if(codeRunnerScriptlet.Name == name)
		{
		    return codeRunnerScriptlet.ScriptletController;
		}
	    }
	    return null;
        }
	        
        public void SetInitialState(string regionName, string initialStateName)
        {
        }
    }
    
    /// <summary>
    /// Holds one task's data for script. The values are fixed in the constructor and can only be
    /// read through the getters.
    /// </summary>
    [ComVisible(true),
     ClassInterface(ClassInterfaceType.AutoDual)]
    public class ComResultData
    {
        private string id_;
        private string jscript_;
        private bool wasSuccessful_;

        private static meldanix.helpers.externalinterfaces.MeldanixLog LOG = meldanix.helpers.externalinterfaces.MeldanixLog.GetLogger(typeof(ComResultData));

        /// <summary>
        /// The result argument becomes the text that the JScript property returns.
        /// </summary>
        public ComResultData(string id, string result, bool wasSuccessful)
	{
	    id_ = id;
	    jscript_ = result;
            wasSuccessful_ = wasSuccessful;
	}

        public string Id
	{
	    get { return id_; }
	}

        public string JScript
	{
	    get { return jscript_; }
	}

        public bool WasSuccessful
        {
            get { return wasSuccessful_; }
        }
    }
}
