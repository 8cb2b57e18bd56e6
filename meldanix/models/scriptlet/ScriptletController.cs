/*
 * Connects calls made from a module's JavaScript to host services: registry reads, device property
 * queries, attribute reads and writes, downloads, payload actions, troubleshooter navigation and
 * ignoring of failed checks. Device queries share a static device list and a property snapshot,
 * both guarded by allDeviceMutex_ and filled lazily from the enumeration manager. While caching is
 * on, answers come from the snapshot. After ClearPreEnumerationCache, live devices are used and
 * observers call RequireCheckRerun so the scriptlet is re-evaluated when values change. Generated
 * JavaScript goes to the view's queue when a view is attached, otherwise to the dynamic code
 * runner.
 */
using System;
using System.Collections.Generic;
using System.Text;

using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.gapi;
using meldanix.helpers.externalinterfaces.telrivo;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.customproperties;
using meldanix.models.scriptlet.customproperties.ActionableItems;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.observers;
using meldanix.models.scriptlet.observers.detail;
using meldanix.models.scriptlet.priority;
using meldanix.models.scriptlet.scripts;
using meldanix.models.scriptlet.troubleshooter;
using meldanix.models.scriptlet.views;

using asapi;
using asapi.appeventdispatch;
using asapisecurity;

using PelviMex.AddOn;
using PelviMex.Actions;

using System.Net;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using meldanix.models.scriptlet.views.Designer;
using System.Drawing;
namespace meldanix.models.scriptlet
{
  /// <summary>
  /// All unique scriptlet properties which are available in JavaScript are contained in this class.
  ///
  /// Each module instantiates a ScriptletController whose methods are used to satisfy the function calls made from
  /// a script run on the module's behalf.
  /// </summary>
  public class ScriptletController
  {
    /// <summary>
    /// Deferred observer registration. GetDeviceProperties collects these per device and invokes
    /// them only when that device supplied every requested value, so a device that fails part-way
    /// leaves no observers registered.
    /// </summary>
    private delegate void CommitObserversEvent();

    /// <summary>
    /// Created once, on the first device query of a visible scriptlet. Its callbacks clear the
    /// device cache and request a rerun when the device set changes.
    /// </summary>
    private AddDeviceObserver addDeviceObserver_;
    /// <summary>
    /// Created lazily by GetEngineAlertsAsJavaScript. Its callback resets the alerts cache and
    /// reruns the owning scriptlet.
    /// </summary>
    private EngineAlertObserver engineAlertObserver_;
    /// <summary>
    /// Either the solution display style name or null. When set, attributes without a delegate are
    /// written to the shared region state collection, and reads fall back to it after the
    /// scriptlet's own values.
    /// </summary>
    private string regionName_;
    /// <summary>
    /// Created on the first GetCategoryColor or GetNumberOfIssuesForCategory call, so later
    /// alerts-cache changes redisplay this scriptlet.
    /// </summary>
    private AlertsCacheObserver alertsCacheObserver_;
    private Scriptlet scriptlet_;
    /// <summary>
    /// Holds whatever uuid was last passed to SetCurrentlyRunningScriptlet.
    /// </summary>
    private string runningScriptlet_;
    /// <summary>
    /// Both tables are built once in the constructor. getAttribute and setAttribute consult them
    /// before falling back to stored values.
    /// </summary>
    private Dictionary<string, GetAttributeDelegate> externallyAccessibleGetAttributes_;
    private Dictionary<string, SetAttributeDelegate> externallyAccessibleSetAttributes_;
    /// <summary>
    /// Null when the controller has no display. Many methods test it to choose between the view's
    /// JavaScript queue and the dynamic code runner, and some (ChangeDisplayStyle,
    /// DisplayHoverPopup) use it without a check.
    /// </summary>
    private ScriptletDisplayer view_;
    /// <summary>
    /// Permission handle from the most recent RunAsapiScript call. It is kept so AbortScript, and
    /// detaching the view, can abort that script.
    /// </summary>
    private RunPermission scriptRunningPermission_;
    /// <summary>
    /// Parallel to regkeyObservers_: each distinct (key, value) pair recorded here gets exactly one
    /// RegistryKeyObserver. This list is what AddRegistryObserver scans for duplicates.
    /// </summary>
    private List<Pair<string, string>> regkeyObserverKeys_ = new List<Pair<string, string>>();
    private List<RegistryKeyObserver> regkeyObservers_ = new List<RegistryKeyObserver>();
    /// <summary>
    /// Holds one observer per distinct capability list, added by AddDeviceAdditionObserver.
    /// </summary>
    private DeviceAdditionObserverCollection deviceAdditionObservers_ = new DeviceAdditionObserverCollection();
    /// <summary>
    /// Requests in flight. Each is added before Run and removed in ProcessAjaxResponse once its
    /// script callback has been queued.
    /// </summary>
    private List<AjaxRequest> ajaxRequests_ = new List<AjaxRequest>();
    private Dictionary<string, string> cachedAjaxResponses_ = new Dictionary<string, string>();
    /// <summary>
    /// Starts as a private queue. The View setter replaces it with the view's own queue when the
    /// assigned display provides one.
    /// </summary>
    private JavaScriptQueueInterface javaScriptToExecute_ = new JavaScriptQueue();

    /// <summary>
    /// Null until IsInQAMode first reads the command line. The result is then reused by every
    /// controller in the process.
    /// </summary>
    private static bool? qaMode_ = null;
    /// <summary>
    /// Static because allDevices_, the property snapshot and cacheProperties_ are shared by every
    /// controller. Any code touching them takes this lock.
    /// </summary>
    private static object allDeviceMutex_ = new object();
    /// <summary>
    /// Null means not yet built. InitializeAllDeviceCollection rebuilds it on demand, and
    /// ClearDeviceCache resets it to null to force a rebuild.
    /// </summary>
    private static List<asapi.Device> allDevices_ = null;
    /// <summary>
    /// Each entry pairs a device's capabilities text with its top-level property values plus the
    /// "{DeviceName}" and "{GUID}" pseudo-keys. Queries select entries whose capabilities text
    /// contains the requested capabilities string.
    /// </summary>
    private static List<Pair<string, Dictionary<string, string>>> preEnumerationDevicePropertiesCache_ =
      new List<Pair<string, Dictionary<string, string>>>();
    /// <summary>
    /// True until ClearPreEnumerationCache runs. While true, queries answer from the snapshot, no
    /// per-property observers are registered, and the live path tracks no missing properties.
    /// </summary>
    private static bool cacheProperties_ = true;
    private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptletController));

    /// <summary>
    /// The attribute tables are built before scriptlet_ is assigned. Their delegates read Scriptlet
    /// only when invoked, so this order does not matter to them.
    /// </summary>
    public ScriptletController(Scriptlet script)
    {
      externallyAccessibleGetAttributes_ = CreateGetAttributeFunctions();
      externallyAccessibleSetAttributes_ = CreateSetAttributeFunctions();
      scriptlet_ = script;
    }

    /// <summary>
    /// Sets view_ directly instead of through the View setter. As a result javaScriptToExecute_
    /// stays the private queue until View is assigned later.
    /// </summary>
    public ScriptletController(ScriptletDisplayer view, ViewableScriptlet script)
      : this(script.Scriptlet)
    {
      view_ = view;
    }

    #region RegistryReader
    /// <summary>
    /// Reads the string and registers an observer for the same key/value pair, so a later change to
    /// it reruns the scriptlet's checks. Repeated reads of one pair add no second observer.
    /// </summary>
    public String GetRegistryKey(String key, String value)
    {
      RegistryReaderInterface registryReader = RegistryReaderStorage.Get;
      String result = registryReader.GetString(key, value);
      AddRegistryObserver(key, value);
      return result;
    }

    private void AddRegistryObserver(string key, string value)
    {
      // The lock on regkeyObservers_ also covers regkeyObserverKeys_, keeping the two lists in
      // step.
      lock (regkeyObservers_)
      {
        // Linear duplicate scan with exact, case-sensitive comparison of both key and value name.
        foreach (Pair<string, string> keyPair in regkeyObserverKeys_)
        {
          if (keyPair.first == key && keyPair.second == value)
          {
            return;
          }
        }
        regkeyObserverKeys_.Add(new Pair<string, string>(key, value));
        regkeyObservers_.Add(new RegistryKeyObserver(key, value,
                                                          delegate()
                                                          {
                                                            // Reads Scriptlet at notification time, so it reruns
                                                            // whatever scriptlet the controller holds then.
                                                            Scriptlet.RequireCheckRerun();
                                                          }
                                                    )
                            );
      }
    }
    #endregion

    #region utility functions
    /// <summary>
    /// Accepts "folder/name" or "name". "Tools/Editor" becomes ("Tools", "Editor"). Both "Editor"
    /// and "Editor/" become ("", "Editor"). Segments after the second are ignored, so "a/b/c" is
    /// looked up as ("a", "b").
    /// </summary>
    public static bool hasShortcutMenuItem(String regex)
    {
      String[] strings = regex.Split('/');
      StartMenuLink link;
      if (strings.Length == 1 || strings[1].Length == 0)
      {
        link = ActionFactoryManager.Get.CreateRunStartMenuLink("", strings[0]) as StartMenuLink;
      }
      else
      {
        link = ActionFactoryManager.Get.CreateRunStartMenuLink(strings[0], strings[1]) as StartMenuLink;
      }

      return link.HasLink;
    }

    public static String GetLocalizedString(String key)
    {
      return UtilityFunctions.GetLocalizedString(key);
    }

    /// <summary>
    /// A lookup result equal to the literal string "NULL" is mapped to an empty string, so scripts
    /// never receive that marker.
    /// </summary>
    public static String GetResourceString(String resourceName, String key)
    {
      String result = LocalizationStorage.Instance.GetAlternateSetting(resourceName, key);
      if (result != "NULL")
      {
        return result;
      }
      return "";
    }

    public static String GetEnvironmentVariable(String key)
    {
      // An unset variable yields "" instead of null.
      String result = Environment.GetEnvironmentVariable(key) ?? "";
      return result;
    }

    /// <summary>
    /// Returns true as soon as the resource name converts to a file URL, without touching the disk.
    /// Only otherwise does it check the raw name as a file path.
    /// </summary>
    public static bool DoesFileExist(String resourceName)
    {
      String converted = UtilityFunctions.ConvertResourceNameToFileUrlSafe(resourceName);
      if (converted != null)
      {
        return true;
      }
      return System.IO.File.Exists(resourceName);
    }

    public static double GetNamedRandomNumber(string name)
    {
      return NamedRandomNumbers.GetNamedRandomNumber(name);
    }

    /// <summary>
    /// Loads the image relative to the application's startup folder. Returns text such as "{
    /// width:32, height:16}" for the script to evaluate as an object literal.
    /// </summary>
    public static String GetJavaScriptImageSizeString(String location)
    {
      Image img = Image.FromFile(Application.StartupPath + "\\" + location);
      StringBuilder sb = new StringBuilder();
      sb.Append("{ width:");
      sb.Append(img.Width.ToString());
      sb.Append(", height:");
      sb.Append(img.Height.ToString());
      sb.Append("}");
      return sb.ToString();
    }
    #endregion

    #region device properties

    /// <summary>
    /// ScriptletController object implements all scriptlet-callable device functions.
    /// This function is designed to query for the first device appropriate for a scriptlet.
    /// If a script can act on more than one device, this is not the function to call.
    /// </summary>
    /// <param name="capabilities">A list of comma-delimited capabilities of the desired device.</param>
    /// <param name="property">The property of the device that is desired.</param>
    /// <param name="wfup">True if the caller should wait for a property that doesn't exist if a device is found that would support it in the future.</param>
    public String GetFirstDeviceProperty(String capabilities, String property,
                                         WaitForUnavailableProperties wfup)
    {
      // The capabilities string "Custom" skips device lookup entirely and is answered by the
      // custom property handler.
      if (capabilities == "Custom")
      {
        return HandleCustomProperty(property, wfup);
      }
      // The whole lookup runs under the shared mutex, so enumeration, cache rebuilds and
      // ClearPreEnumerationCache cannot interleave with it.
      lock (allDeviceMutex_)
      {
        InitializeDeviceInfrastructure();

        // Snapshot path. Every entry whose capabilities text contains the requested string is a
        // candidate, and the first one holding the property wins. If none has it, execution falls
        // through to the live device list below.
        if (cacheProperties_)
        {
          List<Pair<string, Dictionary<string, string>>> list = preEnumerationDevicePropertiesCache_.FindAll(
            (Pair<string, Dictionary<string, string>> pair) =>
            {
              if (pair.first.Contains(capabilities))
              {
                return true;
              }
              return false;
            }
          );

          foreach (Pair<string, Dictionary<string, string>> pair in list)
          {
            if (pair.second.ContainsKey(property))
            {
              return pair.second[property];
            }
          }
        }

        // Live path. Devices are visited in allDevices_ order (system-info, then hardware, then
        // non-functional devices). The first device with all requested capabilities and the
        // property supplies the answer.
        List<asapi.DeviceCapability> desiredCapabilities = ParseDeviceCapabilities(capabilities);
        List<asapi.Device> devicesMissingProperty = new List<asapi.Device>();
        foreach (asapi.Device device in allDevices_)
        {
          if (DoesDeviceMeetCapabilities(device, desiredCapabilities))
          {
            // "{DeviceName}" and "{GUID}" are pseudo-properties answered from the device itself.
            // They never register observers.
            if (property == "{DeviceName}")
            {
              return device.name();
            }

            if (property == "{GUID}")
            {
              return device.guid();
            }

            asapi.DeviceProperty prop = device.property(property);
            if (prop != null)
            {
              // Observers are attached only in live mode. They are registered on the owning
              // scriptlet, which may be a parent found by name, so that scriptlet is the one rerun
              // on a change or removal.
              if (cacheProperties_ == false)
              {
                Scriptlet scriptlet = GetOwningScriptlet();
                PropertyChangedDelegate changeDelegate =
                    delegate(asapi.Device d, asapi.DeviceProperty newProp)
                    {
                      scriptlet.RequireCheckRerun();
                    };
                PropertyRemovedDelegate removeDelegate =
                    delegate(asapi.Device d, asapi.DeviceProperty removedProp)
                    {
                      scriptlet.RequireCheckRerun();
                    };
                observers.PropertyObserver observer = new observers.PropertyObserver(device, prop,
                                                                 changeDelegate, removeDelegate);
                scriptlet.RegisterPropertyObserver(prop, observer);
                scriptlet.RegisterDeviceObserver(device);
              }
              asapi.Value val = prop.value();
              return val.toString();
            }

            // Only in live mode does a capable device lacking the property get remembered, for the
            // wait-for-property handling below.
            if (!cacheProperties_)
            {
              devicesMissingProperty.Add(device);
            }
          }
        }

        // When waiting is requested, every capable device lacking the property gets a
        // missing-property observer, a device-addition observer is added, and
        // PropertyNotAvailableException tells the caller the value is pending. Without waiting, an
        // absent property yields "".
        if (wfup == WaitForUnavailableProperties.Yes)
        {
          foreach (asapi.Device device in devicesMissingProperty)
          {
            Scriptlet scriptlet = GetOwningScriptlet();
            // The registration is made on this controller's scriptlet, but the observer built by
            // the factory delegate reruns the owning scriptlet when the property appears.
            scriptlet_.RegisterMissingPropertyObserver(device, property,
                                                       delegate()
                                                       {
                                                         MissingPropertyObserver observer =
                                                         new MissingPropertyObserver(device);
                                                         observer.AddDelegate(
                                                            delegate(asapi.Device dDevice, asapi.DeviceProperty dNewProperty)
                                                            {
                                                              scriptlet.RequireCheckRerun();
                                                            }
                                                            );
                                                         scriptlet.RegisterDeviceObserver(device);

                                                         return observer;
                                                       }
            );
          }
          AddDeviceAdditionObserver(desiredCapabilities);

          throw new PropertyNotAvailableException();
        }
        return "";
      }
    }

    /// <summary>
    /// Compares an entry's capabilities text for exact equality, unlike the substring match the
    /// queries use.
    /// </summary>
    private static bool MatchesCapability(Pair<string, Dictionary<string, string>> pair,
                                          string cap)
    {
      if (pair.first == cap)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns device properties that have to be sent as part of one unit.
    /// This should be returned via a JSON array. This function should be
    /// used on to ensure device relationships only if multiple properties
    /// are requested; use GetFirstDeviceProperty for a single property value.
    /// </summary>
    /// <param name="capabilities">Capabilities the device must have.</param>
    /// <param name="index">How many device this function should skip.</param>
    /// <param name="properties">Properties that must be in the device.</param>
    /// <param name="optionalPropertyStr">Properties that should be sent if they exist, but don't force a device to be ignored.</param>
    public String GetDeviceProperties(
      String capabilities, uint index, String properties, String optionalPropertyStr)
    {
      // Runs entirely under the shared mutex, like GetFirstDeviceProperty.
      lock (allDeviceMutex_)
      {
        InitializeDeviceInfrastructure();

        List<asapi.DeviceCapability> desiredCapabilities = ParseDeviceCapabilities(capabilities);

        // Lists split on ',' and '|' alike, so "A,B|C" gives three keys. A null or empty string
        // gives no keys.
        string[] propertyKeys = ParsePropertyList(properties);
        string[] optionalProperties = ParsePropertyList(optionalPropertyStr);

        // In live mode, a device-addition observer for this capability list is registered whether
        // or not a device matches.
        if (cacheProperties_ == false)
        {
          AddDeviceAdditionObserver(desiredCapabilities);
        }

        // Snapshot path. Unlike GetFirstDeviceProperty, a miss here returns "" and never falls
        // through to the live devices.
        if (cacheProperties_)
        {
          List<Pair<string, Dictionary<string, string>>> list = preEnumerationDevicePropertiesCache_.FindAll(
            (Pair<string, Dictionary<string, string>> pair) =>
            {
              if (pair.first.Contains(capabilities))
              {
                return true;
              }
              return false;
            }
          );

          if (list.Count > 0)
          {
            foreach (Pair<string, Dictionary<string, string>> pair in list)
            {
              // List that holds property values
              List<string> results = new List<string>();
              foreach (string propertyKey in propertyKeys)
              {
                // The first missing required key stops collection, and the count check below then
                // rejects the entry. With required A,B and optional C, an entry holding A and C
                // gives [A, C]: two values against three expected, so it is skipped. An entry
                // holding A and B gives [A, B, null] and is accepted.
                if (!pair.second.ContainsKey(propertyKey))
                {
                  break;
                }
                results.Add(pair.second[propertyKey]);
              }
              foreach (string optionalPropertyKey in optionalProperties)
              {
                if (pair.second.ContainsKey(optionalPropertyKey))
                {
                  results.Add(pair.second[optionalPropertyKey]);
                }
                else
                {
                  results.Add(null);
                }
              }
              // index counts accepted entries, so index 0 returns the first full match and index 1
              // the second.
              if (results.Count == propertyKeys.Length + optionalProperties.Length)
              {
                if (index == 0)
                {
                  // The value list, including nulls for absent optional properties, is turned into
                  // a string the script can evaluate.
                  return UtilityFunctions.EvalableJavaScriptString(results);
                }
                index--;
              }
            }
          }
          return "";
        }

        // Live path, using the same acceptance and index rules as the snapshot path, plus observer
        // registration.
        foreach (asapi.Device device in allDevices_)
        {
          if (DoesDeviceMeetCapabilities(device, desiredCapabilities))
          {
            // List that holds property events to commit upon success
            List<CommitObserversEvent> holdBack = new List<CommitObserversEvent>();

            // List that holds property values
            List<string> results = new List<string>();
            foreach (string propertyKey in propertyKeys)
            {
              if (propertyKey == "{DeviceName}")
              {
                results.Add(device.name());
                continue;
              }

              if (propertyKey == "{GUID}")
              {
                results.Add(device.guid());
                continue;
              }

              asapi.DeviceProperty prop = device.property(propertyKey);
              if (prop != null)
              {
                holdBack.Add(CreatePropertyChangeCommit(desiredCapabilities, device, prop));
                results.Add(prop.value().toString());
              }
              else
              {
                // A missing required property abandons this device. Its held-back observers are
                // discarded with the list.
                break;
              }
            }
            foreach (string optionalPropertyKey in optionalProperties)
            {
              if (optionalPropertyKey == "{DeviceName}")
              {
                results.Add(device.name());
                continue;
              }

              if (optionalPropertyKey == "{GUID}")
              {
                results.Add(device.guid());
                continue;
              }

              asapi.DeviceProperty prop = device.property(optionalPropertyKey);
              if (prop != null)
              {
                holdBack.Add(CreatePropertyChangeCommit(desiredCapabilities,
                                                                        device, prop));
                results.Add(prop.value().toString());
              }
              else
              {
                // An absent optional property does not reject the device. Instead an observer is
                // queued so the scriptlet reruns if the property appears later.
                holdBack.Add(CreatePropertyAdditionCommit(desiredCapabilities,
                                                                          device,
                                                                          optionalPropertyKey));
                results.Add(null);
              }
            }
            // Every complete device commits its observers, including ones skipped by index. Asking
            // for index 2 therefore also observes the first two matches.
            if (results.Count == propertyKeys.Length + optionalProperties.Length)
            {
              foreach (CommitObserversEvent propertyEvent in holdBack)
              {
                propertyEvent();
              }

              if (index == 0)
              {
                return UtilityFunctions.EvalableJavaScriptString(results);
              }
              index--;
            }
          }
        }
        return "";
      }
    }

    /// <summary>
    /// Deduplicates by the collection's Contains check on the capability list. The callback does
    /// not clear the cache in place; it queues the cache clear and rerun on the main controller's
    /// asynchronous queue.
    /// </summary>
    private void AddDeviceAdditionObserver(
      List<asapi.DeviceCapability> desiredCapabilities)
    {
      if (!deviceAdditionObservers_.Contains(desiredCapabilities))
      {
        deviceAdditionObservers_.Add(
            new DeviceAdditionObserver(desiredCapabilities,
                delegate()
                {
                  MainControllerStorage.Get.QueueAsynchronousProcess(
                    delegate()
                    {
                      ClearDeviceCache();
                      scriptlet_.RequireCheckRerun();
                    }
                  );
                }
            )
          );
      }
    }

    /// <summary>
    /// Locates the single device that has all requested capabilities and whose properties equal the
    /// required values, registers an observer for the property, then asks the system to refresh
    /// that property. If no device matches, nothing happens.
    /// </summary>
    public void TriggerDevicePropertyQuery(string capabilities, string property,
                                           string requiredProperties, string requiredValues)
    {
      lock (allDeviceMutex_)
      {
        InitializeDeviceInfrastructure();

        List<asapi.DeviceCapability> desiredCapabilities = ParseDeviceCapabilities(capabilities);
        string[] properties = ParsePropertyList(property);
        // Exactly one property name is allowed. "A,B" or an empty string throws.
        if (properties.Length != 1)
        {
          throw new ApplicationException(
              "TriggerDevicePropertyQuery can only act on one property at a time. "
              + property + " is invalid.");
        }
        List<Pair<string, string>> requirements =
          ParsePropertyRequirements(requiredProperties, requiredValues);

        // A second matching device throws ArgumentException, so a refresh is never requested for
        // an ambiguous target.
        asapi.Device device = null;
        foreach (asapi.Device d in allDevices_)
        {
          if (DoesDeviceMeetCapabilities(d, desiredCapabilities) &&
              DoesDeviceMeetRequirementsList(d, requirements))
          {
            if (device == null)
            {
              device = d;
            }else
            {
              throw new ArgumentException(
                "TriggerDevicePropertyQuery found duplicate devices. Only one device can be triggered at a time.");
            }
          }
        }
        // The observer is registered before the refresh is requested, so a change caused by the
        // refresh reruns the scriptlet. A present property gets a change observer; an absent one
        // gets an addition observer.
        if (device != null)
        {
          asapi.DeviceProperty devProp = device.property(property);
          if (devProp != null)
          {
            CreatePropertyChangeCommit(desiredCapabilities, device, devProp)();
          }
          else
          {
            CreatePropertyAdditionCommit(desiredCapabilities, device, property)();
          }

          asapi.asapicsharp.requestSystemInformationRefresh(device, property);
        }
      }
    }

    /// <summary>
    /// Returns a delegate without registering anything. Observers exist only once the caller
    /// invokes it. Change and removal of the property both request a rerun of scriptlet_.
    /// </summary>
    private CommitObserversEvent CreatePropertyChangeCommit(List<asapi.DeviceCapability> capabilities, asapi.Device device, asapi.DeviceProperty deviceProperty)
    {
      return
          delegate()
            {
              PropertyChangedDelegate changeDelegate =
                  delegate(asapi.Device d, asapi.DeviceProperty newProp)
                    {
                      scriptlet_.RequireCheckRerun();
                    };
              PropertyRemovedDelegate removeDelegate =
                  delegate(asapi.Device d, asapi.DeviceProperty prop)
                    {
                      scriptlet_.RequireCheckRerun();
                    };
              observers.PropertyObserver observer = new observers.PropertyObserver(device,
                                                               deviceProperty,
                                                               changeDelegate,
                                                               removeDelegate);
              scriptlet_.RegisterPropertyObserver(deviceProperty,
                                                  observer);
              scriptlet_.RegisterDeviceObserver(device);
            };
    }

    /// <summary>
    /// Like CreatePropertyChangeCommit, registration is deferred until the returned delegate is
    /// invoked. The observer reruns scriptlet_ when the named property appears on the device.
    /// </summary>
    private CommitObserversEvent CreatePropertyAdditionCommit(List<asapi.DeviceCapability> capabilities, asapi.Device device, string propertyKey)
    {
      return
          delegate()
            {
              scriptlet_.RegisterMissingPropertyObserver(device, propertyKey,
                                                         delegate()
                                                           {
                                                             MissingPropertyObserver observer =
                                                                 new MissingPropertyObserver(device);
                                                             observer.AddDelegate(
                                                                 delegate(asapi.Device dDevice, asapi.DeviceProperty dNewProperty)
                                                                   {
                                                                     scriptlet_.RequireCheckRerun();
                                                                   }
                                                             );

                                                             return observer;
                                                           }
                  );
            };
    }

    /// <summary>
    /// Splits on both '|' and ',' and trims each entry, so "Printer | Scanner" gives two
    /// capabilities. Both separators mean "and", because DoesDeviceMeetCapabilities requires every
    /// capability.
    /// </summary>
    private List<asapi.DeviceCapability> ParseDeviceCapabilities(string capabilities)
    {
      string[] strArray = capabilities.Split('|', ',');
      List<asapi.DeviceCapability> list = new List<asapi.DeviceCapability>();
      foreach( string str in strArray )
      {
        list.Add( asapi.DeviceCapability.getConstantByString( str.Trim(), false ) );
      }
      return list;
    }

    /// <summary>
    /// Unlike capabilities, entries are not trimmed, so "A, B" yields "A" and " B".
    /// </summary>
    private string[] ParsePropertyList(string properties)
    {
      if (properties != null && properties.Length > 0)
      {
        return properties.Split(',', '|');
      }
      return new string[0];
    }

    /// <summary>
    /// Pairs names with values by position: "Vendor,Model" with "X,Y" gives [(Vendor, X), (Model,
    /// Y)]. Lists of different lengths throw ApplicationException.
    /// </summary>
    private List<Pair<string, string>> ParsePropertyRequirements(string properties, string values)
    {
      string[] props = ParsePropertyList(properties);
      string[] vals = ParsePropertyList(values);
      if (props.Length != vals.Length)
      {
        throw new ApplicationException(
          "Could not parse required properties and required values. The lists have different lengths: "
          + properties + " & " + values);
      }
      List<Pair<string, string>> requirements = new List<Pair<string, string>>();

      for (int i = 0;i < props.Length;i++)
      {
        requirements.Add(new Pair<string, string>(props[i], vals[i]));
      }
      return requirements;
    }

    /// <summary>
    /// All capabilities must be present. An empty list matches every device.
    /// </summary>
    private bool DoesDeviceMeetCapabilities(asapi.Device device, List<asapi.DeviceCapability> capabilities)
    {
      foreach (asapi.DeviceCapability cap in capabilities)
      {
        if (device.capabilities().isCapable(cap) == false)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Each requirement needs the property present and its value text exactly equal, case included.
    /// An empty list matches every device.
    /// </summary>
    private bool DoesDeviceMeetRequirementsList(asapi.Device device, List<Pair<string, string>> requirements)
    {
      foreach (Pair<string, string> requirement in requirements)
      {
        asapi.DeviceProperty deviceProperty = device.property(requirement.first);
        if (deviceProperty == null)
        {
          return false;
        }
        if (deviceProperty.value().toString() != requirement.second)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// The device list must exist before the add-device observer. Callers already hold
    /// allDeviceMutex_, and C# locks are re-entrant on the same thread.
    /// </summary>
    private void InitializeDeviceInfrastructure()
    {
      InitializeAllDeviceCollection();

      InitializeAddDeviceObserver();
    }

    /// <summary>
    /// A null list is built first. An empty list asks the enumeration manager to reload cached
    /// devices and rebuilds only if that reports success. Otherwise the scriptlet registers for
    /// enumeration completion and the list stays empty, so queries return "" or throw as if nothing
    /// matched.
    /// </summary>
    private void InitializeAllDeviceCollection()
    {
      if (allDevices_ == null)
      {
        InitializeAllDeviceCollectionInternal();
      }
      if (allDevices_.Count == 0)
      {
        if (EnumerationManagerStorage.Get.ReloadCachedDevices())
        {
          InitializeAllDeviceCollectionInternal();
        }
        else
        {
          Scriptlet.RegisterEnumerationCompleteObserver();
          return;
        }
      }
    }

    /// <summary>
    /// Rebuilds allDevices_ from three sources in fixed order: system-info, hardware, then
    /// non-functional hardware devices. Snapshot entries are recorded in the same order. The
    /// snapshot is cleared first only while machine enumeration is incomplete; once enumeration is
    /// complete, a rebuild appends to the existing entries.
    /// </summary>
    private void InitializeAllDeviceCollectionInternal()
    {
      allDevices_ = new List<asapi.Device>();

      if (EnumerationManagerStorage.Get.MachineEnumeratedState != EnumerationState.Complete)
      {
        preEnumerationDevicePropertiesCache_.Clear();
      }

      List<asapi.Device> sysInfoDevices = EnumerationManagerStorage.Get.GetSysInfoDevices();
      foreach (asapi.Device device in sysInfoDevices)
      {
        // Snapshot entries are recorded only while caching is on. The device itself is always
        // added to allDevices_.
        if (cacheProperties_)
        {
          Pair<string, Dictionary<string, string>> filteredDevice =
            new Pair<string, Dictionary<string, string>>(
                device.capabilities().toString(),
                new Dictionary<string, string>());

          LOG.Debug("Adding device: " + device.capabilities().toString());
          // Only top-level properties are recorded, keyed by property key with values as text. A
          // later duplicate key overwrites an earlier one.
          uint count = device.topPropertyCount();
          LOG.Debug("Device property count: " + count);
          for (uint propertyIndex = 0; propertyIndex < count; propertyIndex++)
          {
            asapi.DeviceProperty deviceProperty = device.topProperty(propertyIndex);
            filteredDevice.second[deviceProperty.key()] = deviceProperty.value().toString();
            LOG.Debug("Adding property " + deviceProperty.key() + ". Value: "
                      + deviceProperty.value().toString());
          }
          // The pseudo-keys are written after the real properties, so they win over any property
          // of the same name.
          filteredDevice.second["{DeviceName}"] = device.name();
          LOG.Debug("Adding property DeviceName. Value: " + device.name());
          filteredDevice.second["{GUID}"] = device.guid();
          LOG.Debug("Adding property GUID. Value: " + device.guid());
          preEnumerationDevicePropertiesCache_.Add(filteredDevice);
        }
        allDevices_.Add(device);
      }

      {
        // Hardware devices follow the system-info devices, so lookups that take the first match
        // prefer system-info entries.
        List<asapi.Device> hardwareDevices = EnumerationManagerStorage.Get.GetHardwareDevices();
        foreach (asapi.Device device in hardwareDevices)
        {
          if (cacheProperties_)
          {
            Pair<string, Dictionary<string, string>> filteredDevice =
                new Pair<string, Dictionary<string,string>>(
                    device.capabilities().toString(),
                    new Dictionary<string, string>());

            LOG.Debug("Adding device: " + device.capabilities().toString());
            uint count = device.topPropertyCount();
            LOG.Debug("Device property count: " + count);
            for (uint propertyIndex = 0; propertyIndex < count; propertyIndex++)
            {
              asapi.DeviceProperty deviceProperty = device.topProperty(propertyIndex);
              filteredDevice.second[deviceProperty.key()] = deviceProperty.value().toString();
              LOG.Debug("Adding property " + deviceProperty.key() + ". Value: "
                        + deviceProperty.value().toString());
            }
            filteredDevice.second["{DeviceName}"] = device.name();
            LOG.Debug("Adding property DeviceName. Value: " + device.name());
            filteredDevice.second["{GUID}"] = device.guid();
            LOG.Debug("Adding property GUID. Value: " + device.guid());
            preEnumerationDevicePropertiesCache_.Add(filteredDevice);
          }
          allDevices_.Add(device);
        }
    

        {
          // Non-functional hardware devices come last. The log line reports the snapshot size
          // after all three sources.
          List<asapi.Device> nonFunctionalConfiguredDevices =
            EnumerationManagerStorage.Get.GetNonFunctionalHardwareDevices();
          foreach (asapi.Device device in nonFunctionalConfiguredDevices)
          {
            if (cacheProperties_)
            {
              Pair<string, Dictionary<string, string>> filteredDevice =
                new Pair<string, Dictionary<string, string>>(
                    device.capabilities().toString(),
                    new Dictionary<string, string>());

              LOG.Debug("Adding device: " + device.capabilities().toString());
              uint count = device.topPropertyCount();
              LOG.Debug("Device property count: " + count);
              for (uint propertyIndex = 0; propertyIndex < count; propertyIndex++)
              {
                asapi.DeviceProperty deviceProperty = device.topProperty(propertyIndex);
                filteredDevice.second[deviceProperty.key()] = deviceProperty.value().toString();
                LOG.Debug("Adding property " + deviceProperty.key() + ". Value: "
                          + deviceProperty.value().toString());
              }
              filteredDevice.second["{DeviceName}"] = device.name();
              LOG.Debug("Adding property DeviceName. Value: " + device.name());
              filteredDevice.second["{GUID}"] = device.guid();
              LOG.Debug("Adding property GUID. Value: " + device.guid());
              preEnumerationDevicePropertiesCache_.Add(filteredDevice);
            }
            allDevices_.Add(device);
          }
          LOG.Debug("Enumerated: " + EnumerationManagerStorage.Get.MachineEnumeratedState + ". Number of devices in cache: " + preEnumerationDevicePropertiesCache_.Count);
        }
      }
    }

    /// <summary>
    /// Unnamed and invisible scriptlets skip this observer, so they get no add-device reruns from
    /// here.
    /// </summary>
    private void InitializeAddDeviceObserver()
    {
      if (Scriptlet.Style.Name == null || Scriptlet.Style == DisplayStyle.Invisible)
      {
        return;
      }

      // Re-entrant when reached from a query that already holds the lock. It ensures a single
      // observer per controller.
      lock (allDeviceMutex_)
      {
        if (addDeviceObserver_ == null)
        {
          addDeviceObserver_ = new AddDeviceObserver(
              delegate()
              {
                // First callback: the cache clear and rerun are queued asynchronously rather than
                // run inside the notification.
                MainControllerStorage.Get.QueueAsynchronousProcess(
                    delegate()
                    {
                      ClearDeviceCache();
                      scriptlet_.RequireCheckRerun();
                    }
                );
              },
              delegate(asapi.Device device)
              {
                // The second and third callbacks form a pair. This one pauses the dynamic code
                // queue, and the third clears the device cache, resumes the queue and queues a
                // rerun.
                DynamicCodeRunnerStorage.Get.PauseQueue();
              },
              delegate(asapi.Device device)
              {
                ClearDeviceCache();
                DynamicCodeRunnerStorage.Get.UnpauseQueue();
                MainControllerStorage.Get.QueueAsynchronousProcess(
                    delegate()
                    {
                      scriptlet_.RequireCheckRerun();
                    }
                );
              });
        }
      }

    }

    /// <summary>
    /// Only when waiting is requested does the handler receive a callback that reruns the
    /// scriptlet. Otherwise it gets null.
    /// </summary>
    private string HandleCustomProperty(string propertyName,
                                        WaitForUnavailableProperties wfup)
    {
      if (wfup == WaitForUnavailableProperties.Yes)
      {
        return CustomPropertyHandler.HandleCustomProperty(
          propertyName,
          delegate()
          {
            Scriptlet.RequireCheckRerun();
          });
      }
      return CustomPropertyHandler.HandleCustomProperty(propertyName, null);
    }

    /// <summary>
    /// Force new enumeration.
    /// </summary>
    public static void ClearDeviceCache()
    {
      lock (allDeviceMutex_)
      {
        allDevices_ = null;
      }
      EnumerationManagerStorage.Get.ReloadCachedDevices();
    }

    #endregion

    #region properties

    /// <summary>
    /// Static switch shared by all controllers. It is only stored and read here.
    /// </summary>
    private static bool areScriptletEvaluationsEnabled_ = true;
    public static void EnableScriptletEvaluation(bool enable)
    {
      areScriptletEvaluationsEnabled_ = enable;
    }
    public static bool AreScriptletEvaluationsEnabled()
    {
      return areScriptletEvaluationsEnabled_;
    }

    private delegate string GetAttributeDelegate();
    private delegate void SetAttributeDelegate(string value);

    /// <summary>
    /// Lookup order: check results, then the delegate table, then stored values. Only the exact
    /// name "Priority" is lowered; "PRIORITY" is not. A name that is also a check with a known
    /// result returns that result's status text instead of any stored value.
    /// </summary>
    public string getAttribute(string name)
    {
      if (name == "Priority")
      {
        name = name.ToLower();
      }
      CheckResultStatus checkResultStatus = Scriptlet.getCheckResult(name);
      if (checkResultStatus != CheckResultStatus.UnknownCheckResult)
      {
        return checkResultStatus.ToString();
      }

      GetAttributeDelegate function = null;
      lock (externallyAccessibleGetAttributes_)
      {
        externallyAccessibleGetAttributes_.TryGetValue(name, out function);
      }
      if (function != null)
      {
        return function();
      }

      return GetInternalAttribute(name);
    }

    /// <summary>
    /// The scriptlet's own value wins. Region state is consulted only when the scriptlet value is
    /// null or empty. Otherwise the result is "", never null.
    /// </summary>
    private string GetInternalAttribute(string name)
    {
      String result = scriptlet_.Value(name);
      if (!string.IsNullOrEmpty(result))
      {
        return result;
      }

      if (RegionName != null)
      {
        controller.state.Collection collection = controller.state.Instance;
        result = collection.Get(RegionName, name);
        if (!string.IsNullOrEmpty(result))
        {
          return result;
        }
      }
      return "";
    }

    /// <summary>
    /// A name in the setter table runs its delegate and stores nothing directly. Any other name
    /// goes to SetLocalAttribute.
    /// </summary>
    public void setAttribute(string name, string value)
    {
      SetAttributeDelegate function = null;
      lock (externallyAccessibleGetAttributes_)
      {
        externallyAccessibleSetAttributes_.TryGetValue(name, out function);
      }
      if (function != null)
      {
        function(value);
        return;
      }

      SetLocalAttribute(name, value);
    }

    /// <summary>
    /// With a region set, the value goes to the shared region collection and is saved immediately;
    /// the scriptlet itself is untouched. Because reads check the scriptlet first, a non-empty
    /// scriptlet value of the same name hides the region value.
    /// </summary>
    private void SetLocalAttribute(string name, string value)
    {
      if (RegionName != null)
      {
        controller.state.Collection collection = controller.state.Instance;
        collection.Set(RegionName, name, value);
        collection.Save();
        return;
      }

      scriptlet_.setValue(name, value);
    }

    /// <summary>
    /// Computed read-only attributes. "priority-half-life" and "priority-view-count" come from
    /// persistent storage keyed by scriptlet name. "style" is "" without a view. Boolean results
    /// such as "restart-required" and "is-dismissed" are lower-cased, while "qa-mode" keeps .NET's
    /// "True"/"False".
    /// </summary>
    private Dictionary<string, GetAttributeDelegate> CreateGetAttributeFunctions()
    {
      return new Dictionary<string, GetAttributeDelegate>()
          { { "disabled-device-alerts", delegate() { return GetEngineAlertsAsJavaScript(); } },
            { "failed-check-count", delegate() { return Scriptlet.GetTotalFailedCheckResultCount().ToString(); } },
            { "ignored-failed-check-count", delegate() { return Scriptlet.GetIgnoredFailedCheckResultCount().ToString(); } },
            { "library-code", delegate() { return Scriptlet.getJavaScriptLibraryCode(); } },
            { "name", delegate() { return Scriptlet.Name; } },
            { "status", delegate() { return Scriptlet.Status.ToString(); } },
            { "style", delegate() { return (view_ == null ? "" : view_.GetStyleName(Scriptlet.Name)); } },
            { "qa-mode", delegate() { return IsInQAMode().ToString(); } },
            { "language", delegate() { return ((PelviMex.DataStore.ILocalization)LocalizationStorage.Instance).Language; } },
            { "restart-required", delegate() { return ApplicationStatus.Instance.RestartEnabled.ToString().ToLower(); } },
            { "priority-half-life", delegate() { return GetPersistentAttribute("priority-half-life"); } },
            { "priority-view-count", delegate() { return GetPersistentAttribute("priority-view-count"); } },
            { "view-group", delegate() { return ViewGroupName; } },
            { "message-received", delegate() { return UtilityFunctions.IsoDateString(Storage.GetMessageReceivedDate(Scriptlet.Name)); } },
            { "is-dismissed", delegate() { return HasBeenDismissed().ToString().ToLower(); } },
            { "priority", delegate() { return Scriptlet.Priority.ToString(); } }
          };
    }
    
    /// <summary>
    /// "status" is set only when it differs ignoring case. "title" is stored locally and pushed to
    /// an expandable view. For "is-dismissed", anything other than "true" in any case means false;
    /// only a real change writes the flag under the view group and queues a rerun.
    /// </summary>
    private Dictionary<string, SetAttributeDelegate> CreateSetAttributeFunctions()
    {
      return new Dictionary<string, SetAttributeDelegate>()
      {
        { "status",  delegate(string value){ if (Scriptlet.Status.ToString().ToLower() != value.ToLower()) { Scriptlet.SetStatus(value); } } },
        { "title", delegate(string value) { SetLocalAttribute("title", value); RegisterStateWithExpandableView(); } },
        { "priority-half-life", delegate(string value) { StoreAttributePersistently("priority-half-life", value); } },
        { "priority-view-count", delegate(string value) { StoreAttributePersistently("priority-view-count", value); } },
        { "is-dismissed", delegate(string value) { bool flag = (value.ToLower() == "true" ? true : false);
                                                    if (flag != HasBeenDismissed())
                                                    {
                                                      controller.DismissFlag.Set(ViewGroupName, flag);
                                                      MainControllerStorage.Get.QueueAsynchronousProcess( () => { RerunScriptlet(); } );
                                                    }
                                                 } }
      };
    }
    /// <summary>
    /// Key format is "&lt;scriptlet name&gt;.&lt;attribute&gt;", for example
    /// "Foo.priority-view-count" for a scriptlet named Foo.
    /// </summary>
    private string GetPersistentAttribute(String name)
    {
      return Storage.GetValue(Scriptlet.Name + "." + name);
    }
    private void StoreAttributePersistently(String name, String value)
    {
      Storage.WriteValue(Scriptlet.Name + "." + name, value);
    }

    /// <summary>
    /// Builds a JavaScript array literal such as "[{ title:'Disk', index: 0, actionName: 'x',
    /// actionText: 'y' }]". Only the first property-page tip of each alert contributes the action
    /// fields. The observer is created on the first call only.
    /// </summary>
    private string GetEngineAlertsAsJavaScript()
    {
      var alerts = AlertsCacheQuery.GetDisabledDeviceAlerts();

      System.Text.StringBuilder sb = new System.Text.StringBuilder("[");
      int realItemCount = 0;
      for (int itemCount = 0; itemCount < alerts.Count; ++itemCount)
      {
        IAlert alert = alerts[itemCount];
        if (realItemCount != 0)
        {
          sb.Append(",");
        }
        sb.Append("{ title:'");
        // Backslashes are doubled before the newline and quote escapes add new ones, so those
        // escapes are not doubled again. Carriage returns are dropped, so "a\r\nb" becomes a\nb
        // inside the quotes.
        sb.Append(alert.Title.Replace("\r", "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("'", "\\'"));
        sb.Append("', index: ");
        sb.Append(realItemCount.ToString());

        var tips = alert.Tips;
        for (int index = 0; index < tips.Count; ++index)
        {
          var tip = tips[index];
          if (tip.type().operatorEquals(TipType.DEV_PROP_PAGE_LAUNCHER_TIP()))
          {
            sb.Append(", actionName: '");
            sb.Append(tip.text());
            sb.Append("', actionText: '");
            sb.Append(tip.extended_text());
            sb.Append("' ");
            break;
          }
        }

        sb.Append("}");
        ++realItemCount;
      }

      sb.Append("]");

      // The owning scriptlet is captured when the observer is created. Later alert changes rerun
      // that scriptlet.
      Scriptlet scriptlet = GetOwningScriptlet();
      if (engineAlertObserver_ == null)
      {
        engineAlertObserver_ =
            new EngineAlertObserver(
              delegate()
              {
                AlertsCacheStorage.Get.Reset();
                scriptlet.RequireCheckRerun();
              }
            );
      }

      return sb.ToString();
    }

    /// <summary>
    /// Computed once from the "qamode" command-line option, then reused.
    /// </summary>
    private static bool IsInQAMode()
    {
      if (!qaMode_.HasValue)
      {
        qaMode_ = GetQAModeSetting();
      }
      return qaMode_.Value;
    }
    private static bool GetQAModeSetting()
    {
      return MainControllerStorage.Get.GetCommandLineOptionFromString("qamode");
    }

    /// <summary>
    /// Uses the "view-group" attribute when it is non-empty, else the scriptlet name. This lets
    /// scriptlets in one group share a dismiss flag.
    /// </summary>
    private string ViewGroupName
    {
      get
      {
        string viewGroupAttribute = GetInternalAttribute("view-group");
        if (string.IsNullOrEmpty(viewGroupAttribute))
        {
          return Scriptlet.Name;
        }
        return viewGroupAttribute;
      }
    }

    /// <summary>
    /// The dismiss flag is keyed by view group. The store receives a callback that reruns this
    /// scriptlet.
    /// </summary>
    private bool HasBeenDismissed()
    {
      return controller.DismissFlag.Get(
        ViewGroupName,
        delegate()
        {
          RerunScriptlet();
        }
        );
    }

    public string RegionName
    {
      get
      {
        return regionName_;
      }
    }

    /// <summary>
    /// Only the solution style name is kept. Any other name, including null, clears the region so
    /// attributes revert to scriptlet-local storage.
    /// </summary>
    public void SetRegionName(string name)
    {
      if (name == DisplayStyle.Solution.Name)
      {
        regionName_ = DisplayStyle.Solution.Name;
      }
      else
      {
        regionName_ = null;
      }
    }
    #endregion

    #region Remembering values from one execution to a subsequent one
    /// <summary>
    /// Key format is "Scriptlet:&lt;name&gt;:&lt;key&gt;", for example "Scriptlet:Foo:last" for
    /// scriptlet Foo and key "last". This keeps it apart from the "&lt;name&gt;.&lt;attribute&gt;"
    /// keys used for persistent attributes.
    /// </summary>
    public void WriteApplicationStateValue(string key, string value)
    {
      Storage.WriteValue(AppStatePrefix() + key, value);
    }

    public string GetApplicationStateValue(string key)
    {
      return Storage.GetValue(AppStatePrefix() + key);
    }

    private string AppStatePrefix()
    {
      return "Scriptlet:" + scriptlet_.Name + ":";
    }
    #endregion

    #region EventDataStoreMethods
    /// <summary>
    /// Passes straight through to the event data store query, which produces the returned string.
    /// </summary>
    public string QueryEventDataStoreAlerts(int daysToLook,
                                            string alertType,
                                            int maxNumber)
    {
      return EventDataStoreQuery.QueryAlerts(daysToLook, alertType, maxNumber);
    }

    public string QueryEventDataStoreScriptletStatusResults(int daysToLook,
                                                            string scriptletCategory,
                                                            string status,
                                                            string userName,
                                                            int maxNumber)
    {
      return EventDataStoreQuery.QueryScriptletStatusResults(daysToLook, scriptletCategory,
                                                             status, userName, maxNumber);
    }

    public string QueryEventDataStoreScriptResults(
        int daysToLook, string applicationRunType, string scriptName, int maxNumber)
    {
      return EventDataStoreQuery.QueryScriptResults(daysToLook, applicationRunType, scriptName,
                                                    maxNumber);
    }
    #endregion

    /// <summary>
    /// Requires a view. The new style is stored under the scriptlet name, then the scriptlet is
    /// redisplayed.
    /// </summary>
    public void ChangeDisplayStyle(String newStyle)
    {
      view_.SetStyleName(scriptlet_.Name, newStyle);
      RedisplayScriptlet();
    }

    /// <summary>
    /// A non-empty status code is parsed case-insensitively into ActionItemStatus, and an unknown
    /// name makes Enum.Parse throw. A null or empty code uses the style-only check.
    /// </summary>
    public bool IsStyleAvailable(string styleName, string statusCode)
    {
      DisplayStyle style = DisplayStyle.Lookup(styleName);

      if (statusCode != null && statusCode.Length > 0)
      {
        ActionItemStatus status =
            (ActionItemStatus)Enum.Parse(typeof(ActionItemStatus), statusCode, true);
        return scriptlet_.IsStyleAvailable(style, status);
      }
      return scriptlet_.IsStyleAvailable(style);
    }

    public Scriptlet Scriptlet
    {
      get
      {
        return scriptlet_;
      }
      set
      {
        scriptlet_ = value;
      }
    }

    #region resource conversion
    public static String GetTempUrlToResource(String resourceName)
    {
      return UtilityFunctions.ConvertResourceNameToFileUrl(resourceName);
    }
    #endregion

    #region Scripting functions

    /// <summary>
    /// Rebuilds a ViewableScriptlet from scriptlet_ and hands it to the current view, which must be
    /// non-null.
    /// </summary>
    private void RedisplayScriptlet()
    {
      // Create new ViewableScriptlet with state copied from the new Scriptlet
      ViewableScriptlet vs = ViewableScriptlet.CompleteScriptletConversion(scriptlet_);
      view_.DisplayScriptlet(vs);
    }

    public void RerunScriptlet()
    {
      Scriptlet.RequireCheckRerun();
    }

    /// <summary>
    /// Detaching, meaning non-null to null, aborts any script started by RunAsapiScript. Attaching
    /// a view that offers a JavaScript queue switches output to it. Detaching keeps the previous
    /// queue.
    /// </summary>
    public ScriptletDisplayer View
    {
      get
      {
        return view_;
      }
      set
      {
        if (view_ != null && value == null)
        {
          if (scriptRunningPermission_ != null)
          {
            scriptRunningPermission_.AbortScript();
          }
        }
        view_ = value;
        if (view_ != null)
        {
          JavaScriptQueueInterface jsq = view_.JavaScriptQueue;
          if (jsq != null)
          {
            javaScriptToExecute_ = jsq;
          }
        }
      }
    }

    /// <summary>
    /// The call is wrapped in an existence check, so a page that does not define
    /// meldanix.SetBrowserWidth ignores it. For example, 640 becomes meldanix.SetBrowserWidth(640).
    /// </summary>
    public void SetNewBrowserWidth(int newWidth)
    {
      javaScriptToExecute_.AddJavaScript(
          "if(meldanix.SetBrowserWidth) { meldanix.SetBrowserWidth(" + newWidth.ToString() + "); }");
    }

    /// <summary>
    /// Only expandable views accept a height. Other views and a null view ignore it.
    /// </summary>
    public void SetNewBrowserHeight(int newHeight)
    {
      ExpandableScriptletView expandable = view_ as ExpandableScriptletView;
      if (expandable != null)
      {
        expandable.SetBrowserHeight(newHeight);
      }
    }

    /// <summary>
    /// Forwarded only when the view also handles view events. Otherwise the event is dropped.
    /// </summary>
    public void TriggerViewEvent(string eventName, string eventArg)
    {
      if (view_ != null)
      {
        ViewEventHandler viewEventCollector = view_ as ViewEventHandler;
        if (viewEventCollector != null)
        {
          viewEventCollector.TriggerViewEvent(Scriptlet.Name, eventName, eventArg);
        }
      }
    }

    public void SetCurrentlyRunningScriptlet(string uuid)
    {
      runningScriptlet_ = uuid;
    }

    /// <summary>
    /// When the "internal:Name" value is non-null, the scriptlet loaded under that name is used in
    /// place of scriptlet_. This result can be null if nothing by that name is loaded.
    /// </summary>
    private Scriptlet GetOwningScriptlet()
    {
      Scriptlet scriptlet = scriptlet_;
      string parentName = scriptlet.Value("internal:Name");
      if (parentName != null)
      {
        scriptlet = loader.ScriptletLoader.Instance.GetLoadedScriptlet(parentName);
      }

      return scriptlet;
    }

    public void ExecuteScriptletUrl(String url)
    {
      ExecuteScriptletUrl(url, "");
    }

    /// <summary>
    /// The URL escapes backslashes, then single quotes, so a'b becomes 'a\'b'. An empty or null
    /// scriptletName falls back to this scriptlet's name.
    /// </summary>
    public void ExecuteScriptletUrl(String url, String scriptletName)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("meldanix.ActivateUrl('");
      string quotedUrl = url.Replace("\\", "\\\\").Replace("'", "\\'");
      sb.Append(quotedUrl);
      sb.Append("','");
      if (string.IsNullOrEmpty(scriptletName))
      {
        sb.Append(Scriptlet.Name);
      }
      else
      {
        sb.Append(scriptletName);
      }
      sb.Append("');");
      AddJavaScript(sb.ToString());
    }

    /// <summary>
    /// Hands this controller to the program runner along with the name and arguments.
    /// </summary>
    public String runProgram(String name, String args)
    {
      return ProgramRunner.RunProgram(name, args, this);
    }

    /// <summary>
    /// Either outcome calls the page's OnModifyUac callback only if one is defined, passing true or
    /// false.
    /// </summary>
    public void ReportUacModificationComplete(bool completedSuccessfully)
    {
      if (completedSuccessfully)
      {
        AddJavaScript("if( meldanix.callback.OnModifyUac != null ) meldanix.callback.OnModifyUac(true);");
      }
      else
      {
        AddJavaScript("if( meldanix.callback.OnModifyUac != null ) meldanix.callback.OnModifyUac(false);"); 
      }
    }

    /// <summary>
    /// This method forces a download of warranty information. Since a response may be obtained from a different
    /// vendor's machine, and it is showing information on multiple machines, this method is currently meant only
    /// for use by a single dedicated addon.
    /// </summary>
    public void RunEvritraWarrantyUpdate()
    {
      // The update action runs synchronously under allDeviceMutex_, so device queries from every
      // controller wait until it finishes.
      lock (allDeviceMutex_)
      {
        ActionFactoryManager.Get.ExecuteAction(ActionFactoryManager.Get.CreateUpdateEvritraWarrantyInfoAction());
      }
    }

    /// <summary>
    /// Both callbacks ignore their response argument and read request.Response. The request is
    /// listed before Run, so its removal in ProcessAjaxResponse finds it even if a callback fires
    /// before Run returns.
    /// </summary>
    public void GetAjaxResponse(String url, String functionToExecuteOnSuccess, String functionToExecuteOnFailure, bool cacheResponse)
    {
      AjaxRequest request = new AjaxRequest(url, cacheResponse);
      request.SetResponses(
        delegate(string response, HttpStatusCode status)
        {
          // The success callback fires only when a response body exists. The failure callback
          // always fires, with an empty body when there is none.
          if (request.Response != null)
          {
            ProcessAjaxResponse(functionToExecuteOnSuccess, request, request.Response);
          }
        },
        delegate(string response, HttpStatusCode status)
        {
          if (request.Response != null)
          {
            ProcessAjaxResponse(functionToExecuteOnFailure, request, request.Response);
          }
          else
          {
            ProcessAjaxResponse(functionToExecuteOnFailure, request, "");
          }
        }
      );

      lock (ajaxRequests_)
      {
        ajaxRequests_.Add(request);
      }

      request.Run();
    }

    /// <summary>
    /// Same as GetAjaxResponse with response caching turned off.
    /// </summary>
    public void DownloadProxyDescription(String url, String functionToExecuteOnSuccess, String functionToExecuteOnFailure)
    {
      GetAjaxResponse(url, functionToExecuteOnSuccess, functionToExecuteOnFailure, false);
    }

    /// <summary>
    /// Both callbacks receive the request's cache location, a path to the downloaded file, rather
    /// than the body. Caching is therefore requested.
    /// </summary>
    public void DownloadImage(String url, String functionToExecuteOnSuccess, String functionToExecuteOnFailure)
    {
      AjaxRequest request = new AjaxRequest(url, true);
      request.SetResponses(
        delegate(string response, HttpStatusCode status)
        {
          ProcessAjaxResponse(functionToExecuteOnSuccess, request, request.ResponseCacheLocation);
        },
        delegate(string response, HttpStatusCode status)
        {
          ProcessAjaxResponse(functionToExecuteOnFailure, request, request.ResponseCacheLocation);
        }
      );

      lock (ajaxRequests_)
      {
        ajaxRequests_.Add(request);
      }

      request.Run();
    }

    /// <summary>
    /// Success is routed through signature validation before the script callback runs. Failure
    /// reports the cache location like DownloadImage.
    /// </summary>
    public void DownloadMessage(String url, String functionToExecuteOnSuccess,
                                String functionToExecuteOnFailure, String messageName)
    {
      AjaxRequest request = new AjaxRequest(url, true);
      request.SetResponses(
        delegate(string response, HttpStatusCode status)
        {
          ProcessMessageResponse(functionToExecuteOnSuccess, functionToExecuteOnFailure, request, request.ResponseCacheLocation, messageName);
        },
        delegate(string response, HttpStatusCode status)
        {
          ProcessAjaxResponse(functionToExecuteOnFailure, request, request.ResponseCacheLocation);
        }
      );

      lock (ajaxRequests_)
      {
        ajaxRequests_.Add(request);
      }

      request.Run();
    }

    /// <summary>
    /// Hands the URL to the upload manager; no script callback follows.
    /// </summary>
    public void SendTrackingInformation(String url)
    {
      DataUploadManager.SendData(url);
    }

    /// <summary>
    /// External resources are not resolved while loading. Only the first "message" element is
    /// merged into this scriptlet. No such element means no change, and malformed XML throws
    /// XmlException.
    /// </summary>
    public void LoadDownloadedMessage(String response)
    {
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.LoadXml(response);
      XmlNodeList nodes = doc.GetElementsByTagName("message");
      if (nodes.Count > 0)
      {
        XmlNode valueNode = nodes[0];
        loader.Reader reader = new loader.Reader(valueNode, Scriptlet.Category);
        Scriptlet.AddDataFromPartialReader(reader);
      }
    }
    
    /// <summary>
    /// Signature validation uses the raw response body. A failed check calls the failure function
    /// with responseText and merges nothing. Otherwise the first "message" element is merged into
    /// this scriptlet or the loaded one named messageName (unknown names are skipped), and the
    /// success function runs even when no message element existed.
    /// </summary>
    private void ProcessMessageResponse(string functionToExecute, string failureFunction, AjaxRequest request, string responseText, string messageName)
    {
      string response = request.Response;
      if (!CodeSigningStorage.Get.ValidateSignatureFromMessage(messageName, response))
      {
        ProcessAjaxResponse(failureFunction, request, responseText);
        return;
      }

      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.LoadXml(response);
      XmlNodeList nodes = doc.GetElementsByTagName("message");
      if (nodes.Count > 0)
      {
        XmlNode valueNode = nodes[0];
        Category category = Scriptlet.Category;
        loader.Reader reader = new loader.Reader(valueNode, category);
        if (Scriptlet.Name == messageName)
        {
          Scriptlet.AddDataFromPartialReader(reader);
        }
        else
        {
          var scriptlet = ScriptletLoader.Instance.GetLoadedScriptlet(messageName);
          if (scriptlet != null)
          {
            scriptlet.AddDataFromPartialReader(reader);
          }
        }
      }
      ProcessAjaxResponse(functionToExecute, request, responseText);
    }

    /// <summary>
    /// Queues the script callback first, then drops the request from the in-flight list.
    /// </summary>
    private void ProcessAjaxResponse(String functionToExecute, AjaxRequest request, String responseText)
    {
      ProcessAjaxResponse(functionToExecute, responseText, request.Status);
      lock (ajaxRequests_)
      {
        ajaxRequests_.Remove(request);
      }
    }

    /// <summary>
    /// Produces text such as fn("body", 200, 'Foo' ); with the body quoted by QuoteString. Unlike
    /// AddJavaScript, it falls back to the dynamic code runner whenever the view has no queue, not
    /// only when there is no view.
    /// </summary>
    private void ProcessAjaxResponse(String functionToExecute, String response, HttpStatusCode status)
    {
      StringBuilder sb = new StringBuilder(functionToExecute);
      sb.Append("(");
      sb.Append(QuoteString(response));
      sb.Append(", ");
      sb.Append(((int)status).ToString());
      sb.Append(", '");
      sb.Append(Scriptlet.Name);
      sb.Append("' );");
      if (view_ != null && view_.JavaScriptQueue != null)
      {
        AddJavaScript(sb.ToString());
      }
      else
      {
        DynamicCode dynCode = new DynamicCode(sb.ToString(), Scriptlet);
        DynamicCodeRunnerStorage.Get.Add(dynCode);
      }
    }

    /// <summary>
    /// The text goes through the full getAttribute lookup. Empty text shows no dialog.
    /// </summary>
    public void DisplayLearnMoreMessage()
    {
      string msg = getAttribute("learn-more-text");
      if(!String.IsNullOrEmpty(msg))
      {
        MessageBox.Show(msg);
      }
    }

    /// <summary>
    /// A missing file does nothing and calls no callback. An existing file is passed to the success
    /// function with status 200.
    /// </summary>
    public void LoadScriptletFromFile(String file, String functionToExecuteOnSuccess)
    {
      if (System.IO.File.Exists(file))
      {
        String response = System.IO.File.ReadAllText(file);
        ProcessAjaxResponse(functionToExecuteOnSuccess, response, HttpStatusCode.OK);
      }
    }

    /// <summary>
    /// Returns the priority of the highest priority PopupOffer, or 0 if none are found.
    /// </summary>
    public double GetHighestPriorityPopupPriority(string location)
    {
      // A popup offer counts only with a priority above 0, so 0 is returned both when none exists
      // and when none qualifies.
      ViewableScriptlet vs = GetHighestPriorityPopupOffer(location);
      if (vs != null)
      {
        return vs.Scriptlet.Priority;
      }
      return 0;
    }

    public void DisplayPopupOfer(string location, Point mousePosition)
    {
      // Converted to screen coordinates only when the view is a Control. Otherwise the point is
      // used unchanged.
      Point screenPosition = mousePosition;

      {
        Control c = view_ as Control;
        if (c != null)
        {
          screenPosition = c.PointToScreen(mousePosition);
        }
      }

      ViewableScriptlet vs = GetHighestPriorityPopupOffer(location);
      if (vs != null)
      {
        IAction action = ActionFactoryManager.Get.CreateDisplayPopupOffer(vs, screenPosition);
        ActionFactoryManager.Get.ExecuteAction(action);
      }
    }

    private ViewableScriptlet GetHighestPriorityPopupOffer(string location)
    {
      // Highest strictly positive, non-NaN priority wins, and ties keep the first found. Location
      // matching is by substring, so a request for "menu" also matches an offer listing
      // "mainmenu".
      List<ViewableScriptlet> scriptlets =
          ScriptletLoader.Instance.GetLoadedCategory(Category.PopupOffer);
      double maxPriority = 0.0;
      ViewableScriptlet maxScriptlet = null;
      foreach (ViewableScriptlet scriptlet in scriptlets)
      {
        Scriptlet script = scriptlet.Scriptlet;
        string locations = script.ScriptletController.getAttribute("locations");
        // Don't use split so the user doesn't have to worry about about comma-spacing.
        // Using Contains here means that you really need to be careful picking the
        // names of the locations where your popup-offer might exist.
        if (locations.Contains(location))
        {
          double priority = script.Priority;
          if (!double.IsNaN(priority) &&
              priority > maxPriority)
          {
            maxPriority = priority;
            maxScriptlet = scriptlet;
          }
        }
      }

      return maxScriptlet;
    }

    /// <summary>
    /// Returns a list of ButtonOffers and their priorities in JSON in the following format.
    ///** PriorityList = { success:true | false,
    ///*                  buttonOfferPriorities:
    ///*                   [ { id: priority, priority: priority}, { id: priority, priority: priority} }
    ///*                 };
    ///* 
    /// </summary>
    /// <returns>JSON</returns>
    public string ObserveButtonOfferPriorities(string location, double minimumPriorityValue)
    {
      // The returned JSON comes from the button offer module, and the callback reruns the
      // scriptlet when observed priorities change.
      string result = ButtonOffers.ObserveButtonOfferPriorities(
        Scriptlet, location, minimumPriorityValue,
        delegate()
        {
          Scriptlet.RequireCheckRerun();
        }
      );

      return result;
    }

    internal void DisplayHoverPopup(String buttonName, int left, int top, int width, int height, bool closeManagedExternally)
    {
      // An empty name does nothing. Otherwise the view, which must exist, converts the rectangle's
      // corner to screen coordinates, and the close behaviour follows closeManagedExternally.
      if (!String.IsNullOrEmpty(buttonName))
      {
        Rectangle parentRect = new System.Drawing.Rectangle(view_.PointToScreen(new Point( left, top)), new Size(width, height));
        meldanix.helpers.externalinterfaces.telrivo.HoverPopupBehavior behavior =
            (closeManagedExternally ? meldanix.helpers.externalinterfaces.telrivo.HoverPopupBehavior.eCLOSE_BY_OTHER_CONTROL :
                                      meldanix.helpers.externalinterfaces.telrivo.HoverPopupBehavior.eCLOSE_BY_CONTROL);
        IAction action = ActionFactoryManager.Get.CreateDisplayHoverPopup(buttonName, parentRect, behavior);
        ActionFactoryManager.Get.ExecuteAction(action);
      }
    }
    internal void CloseHoverPopup(String buttonName)
    {
      // An empty or null name does nothing.
      if (!String.IsNullOrEmpty(buttonName))
      {
        IAction action = ActionFactoryManager.Get.CreateCloseHoverPopup(buttonName);
        ActionFactoryManager.Get.ExecuteAction(action);
      }
    }
    /// <summary>
    /// Per-controller lock that serializes payload registration, download, install and status
    /// queries for this scriptlet.
    /// </summary>
    public object payloadMutex_ = new object();
    internal void RegisterPayload(string url, string hash, string title, string version, string status, bool operationIsDisplayed)
    {
      lock (payloadMutex_)
      {
        IAction action =
            ActionFactoryManager.Get.CreateRegisterPayloadAction(Scriptlet.Name, url, hash, title,
                                                                 version, status, operationIsDisplayed);
        ActionFactoryManager.Get.ExecuteActionAsBackground(action);
      }
    }

    internal void DownloadPayload(string url, string md5, string title)
    {
      lock (payloadMutex_)
      {
        // Status updates are registered before the download starts, so the first progress report
        // reaches the page. Inputs are trimmed, and a fixed version string is passed.
        RegisterPayloadStatusUpdates();

        bool operationIsDisplayed = true;
        string fileName = PayloadFileName(null);
        IAction action =
            ActionFactoryManager.Get.CreateDownloadPayloadAction(
                                        Scriptlet.Name, url.Trim(), md5.Trim(), title.Trim(), fileName,
                                        "6.6.6",
                                        operationIsDisplayed
            );
        ActionFactoryManager.Get.ExecuteActionAsBackground(action);
      }
    }

    internal void InstallPayload()
    {
      lock (payloadMutex_)
      {
        // Registers for status updates before starting the background install.
        RegisterPayloadStatusUpdates();

        IAction action =
            ActionFactoryManager.Get.CreateInstallPayloadAction(Scriptlet.Name, true);
        ActionFactoryManager.Get.ExecuteActionAsBackground(action);
      }
    }

    private string PayloadFileName(telrivoclient.Payload p)
    {
      // The file name is always "<scriptlet name>.exe", whatever payload is passed.
      return Scriptlet.Name + ".exe";
    }

    private void RegisterPayloadStatusUpdates()
    {
      // Each reported status change queues a call asking the page to refresh this scriptlet's
      // payload button.
      TelrivoEventHandlerStorage.Get.RegisterPayloadDownloadStatusUpdate(
        Scriptlet.Name,
        delegate(telrivoclient.Payload payload)
        {
          AddJavaScript("meldanix.UpdatePayloadButton('" + Scriptlet.Name + "');");
        }
      );
    }

    public string PayloadStatus()
    {
      // The payload database path is built from a registry value, and reading it also registers a
      // registry observer. Payloads are looked up by scriptlet name. None gives "not-registered";
      // otherwise the first payload's status is mapped and update notifications are registered.
      lock (payloadMutex_)
      {
        // The database path is appended directly to profilePath, so a value ending in a separator
        // yields "...\Telrivo\db". Reading the key also registers a registry observer.
        string databasePath = GetRegistryKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\PelviMex\\PelviMex for Windows", "profilePath");
        databasePath += "Telrivo\\db";
        telrivoclient.TelrivoClient client = new telrivoclient.TelrivoClient(databasePath);
        telrivoclient.PayloadList payloads = client.getPayloadByGuid(Scriptlet.Name);
        if (payloads.size() == 0)
        {
          return "not-registered";
        }
        telrivoclient.Payload payload = payloads.get(0);
        telrivoclient.PayloadStatus status = payload.status();
        RegisterPayloadStatusUpdates();
        return ConvertPayloadStatusToString(status);
      }
    }

    private string ConvertPayloadStatusToString(telrivoclient.PayloadStatus ps)
    {
      // Maps payload states to the strings the page expects. "install" means download succeeded
      // and installation is next. Any unmatched state yields "".
      if (ps.operatorEquals(telrivoclient.PayloadStatus.DOWNLOAD_SUCCEEDED()))
      {
        return "install";
      }
      if (ps.operatorEquals(telrivoclient.PayloadStatus.DOWNLOAD_IN_PROGRESS()))
      {
        return "downloading";
      }
      if (ps.operatorEquals(telrivoclient.PayloadStatus.INSTALLATION_IN_PROGRESS()))
      {
        return "installing";
      }
      if (ps.operatorEquals(telrivoclient.PayloadStatus.INSTALLATION_SUCCEEDED()))
      {
        return "complete";
      }
      if (ps.operatorEquals(telrivoclient.PayloadStatus.READY_TO_BE_DOWNLOADED()))
      {
        return "download";
      }
      if (ps.operatorEquals(telrivoclient.PayloadStatus.INSTALLATION_FAILED()))
      {
        return "install-failed";
      }
      if (ps.operatorEquals(telrivoclient.PayloadStatus.DOWNLOAD_FAILED()))
      {
        return "download-failed";
      }

      return "";
    }

    public void IgnorePayload()
    {
    }

    public static void changePage(string pageName)
    {
      // "Home" calls ChangePage("Home") and "Home/Tab" calls ChangePage("Home", "Tab"). Three or
      // more segments do nothing.
      string[] names = pageName.Split('/');
      if (names.Length == 1)
      {
        PageChanger.ChangePage(names[0]);
      }
      else if (names.Length == 2)
      {
        PageChanger.ChangePage(names[0], names[1]);
      }
    }

    public void changeScriptlet(string url, string args)
    {
      // Trailing '/', space and tab are trimmed before lookup, so "Foo/ " finds Foo. Arguments go
      // through the target's setAttribute, so table delegates apply, and the result is shown in
      // this controller's view. An unknown name does nothing.
      Dictionary<string, string> argList = UtilityFunctions.ParseScriptletArgs(args);
      string trimmedUrl = url.TrimEnd(new char[] { '/', ' ', '\t' });

      // find a ScriptletName
      Scriptlet scriptlet = meldanix.models.scriptlet.loader.ScriptletLoader.Instance.GetLoadedScriptlet(trimmedUrl);

      if (scriptlet != null)
      {
        foreach (string name in argList.Keys)
        {
          scriptlet.ScriptletController.setAttribute(name, argList[name]);
        }
        ViewableScriptlet vs = ViewableScriptlet.CompleteScriptletConversion(scriptlet);
        if (vs != null)
        {
          view_.DisplayScriptlet(vs);
        }
      }
    }

    public Pair<string, string> GetScriptletDestinationFromTroubleshooterLink(String destination)
    {
      // Both the troubleshooter name and its current node must be set, else ApplicationException.
      // Returns the destination node name paired with that node's solution scriptlet name.
      string troubleshooterName = getAttribute("troubleshooter-name");
      string troubleshooterCurrentNode = getAttribute("troubleshooter-current-node");
      if (!String.IsNullOrEmpty(troubleshooterName) &&
          !String.IsNullOrEmpty(troubleshooterCurrentNode))
      {
        Troubleshooter ts = loader.ScriptletLoader.Instance.GetLoadedTroubleshooter(troubleshooterName);
        if (ts != null)
        {
          String destinationNodeName = ts.GetDestinationNode(troubleshooterCurrentNode, destination);
          String destinationScriptlet = ts.GetNodeSolution(destinationNodeName);
          return new Pair<String, String>(destinationNodeName, destinationScriptlet);
        }
        else
        {
          throw new ApplicationException("Troubleshooter link executed but the current "
            + "troubleshooter could not be found.");
        }
      }
      throw new ApplicationException("Troubleshooter link executed without starting "
        + "a troubleshooter.");
    }

    public void ChangeScriptletThroughTroubleshooter(String destination, String args)
    {
      // The destination scriptlet must be loaded and triggered, else ApplicationException. The
      // current node is advanced only after the scriptlet is actually displayed.
      Pair<String, String> newScriptletAndNodeNames = GetScriptletDestinationFromTroubleshooterLink(destination);

      Scriptlet scriptlet = loader.ScriptletLoader.Instance.GetLoadedScriptlet(newScriptletAndNodeNames.second);
      if (scriptlet != null && scriptlet.IsTriggered)
      {
        Dictionary<string, string> argList = UtilityFunctions.ParseScriptletArgs(args);
        foreach (string name in argList.Keys)
        {
          scriptlet.ScriptletController.setAttribute(name, argList[name]);
        }
        ViewableScriptlet vs = ViewableScriptlet.CompleteScriptletConversion(scriptlet);
        if (vs != null)
        {
          view_.DisplayScriptlet(vs);
          scriptlet.ScriptletController.setAttribute("troubleshooter-current-node", newScriptletAndNodeNames.first);
        }
      }
      else
      {
        throw new ApplicationException("Troubleshooter link is invalid and cannot be executed.");
      }
    }

    public void IgnoreAllOpenIssues()
    {
      // Flags only checks whose result is presented-failed, queried with the extra true argument,
      // then requests a status rerun so counts and colour update.
      foreach (string checkName in Scriptlet.GetCheckNames())
      {
        if (Scriptlet.getCheckResult(checkName, true) == CheckResultStatus.PresentedCheckFailed)
        {
          SetCheckIgnoredFlag(checkName, true);
        }
      }
      Scriptlet.RequireStatusRerun();
    }

    public void IgnoreIndividualIssue(string checkToIgnore)
    {
      // Flags the check only if it is currently presented-failed. The status rerun is requested
      // either way.
      CheckResultStatus status = Scriptlet.getCheckResult(checkToIgnore);
      if (status == CheckResultStatus.PresentedCheckFailed)
      {
        SetCheckIgnoredFlag(checkToIgnore, true);
      }
      Scriptlet.RequireStatusRerun();
    }

    public void EnableAllIssues()
    {
      // Clears the flag only on checks currently ignored-failed, then requests a status rerun.
      foreach (string checkName in Scriptlet.GetCheckNames())
      {
        if (Scriptlet.getCheckResult(checkName, true) == CheckResultStatus.IgnoredCheckFailed)
        {
          SetCheckIgnoredFlag(checkName, false);
        }
      }
      Scriptlet.RequireStatusRerun();
    }

    public void EnableIndividualIssue(string checkToEnable)
    {
      // Clears the flag unconditionally, whatever the check's current result.
      SetCheckIgnoredFlag(checkToEnable, false);
      Scriptlet.RequireStatusRerun();
    }

    private void SetCheckIgnoredFlag(string checkName, bool flag)
    {
      // Persisted per scriptlet name and check name, so the choice survives reloads.
      Storage.WriteCheckIgnored(Scriptlet.Name, checkName, flag);
    }

    public void RestartRequestDelivered()
    {
      // Reload the solution

      ScriptletLoader loader = ScriptletLoader.Instance;
      Category category = Category.Solution;
      // Runs only when the solution category has finished loading. The old list is captured before
      // the reload so each old view can be reattached to the new scriptlet with the same name.
      // Assigning View also moves the JavaScript queue to it.
      if (loader.IsCategoryComplete(category))
      {
        List<ViewableScriptlet> originalSolutions = loader.GetLoadedCategory(category);

        loader.ReloadCategory(
          Category.Solution,
          delegate(List<ViewableScriptlet> lst)
          {
            return null;
          }
        );

        foreach (ViewableScriptlet org in originalSolutions)
        {
          ScriptletDisplayer view = org.Scriptlet.ScriptletController.View;
          if (view != null)
          {
            Scriptlet scriptlet = loader.GetLoadedScriptlet(org.Name);
            if (scriptlet != null)
            {
              scriptlet.ScriptletController.View = view;
            }
          }
        }
      }

      // The application is notified whether or not the solution category was reloaded.
      ApplicationStatus.Instance.RestartRequestDelivered();
    }

    public void RequestReboot()
    {
      // set reboot-requested flag so that SolutionReboot.js will know that the engine reboot was intentional
      setAttribute("reboot-requested", "true");

      // mark that we're rebooting
      ApplicationStatus.Instance.RebootStarted();
    }

    /// <summary>
    /// Title, status, error count and expansion state are applied on the asynchronous queue. The
    /// error count is set only for sticky disabled, fail or caution states. Expansion stays enabled
    /// only when the alternate style is visible and available.
    /// </summary>
    internal void RegisterStateWithExpandableView()
    {
      ExpandableScriptletView expandable = view_ as ExpandableScriptletView;
      if (expandable != null)
      {
        MainControllerInterface mainController = MainControllerStorage.Get;
        mainController.QueueAsynchronousProcess(
          delegate()
          {
            expandable.SetTitleText(getAttribute("title"));
            expandable.SetStatus(Scriptlet.Status);
            if (Scriptlet.Status == ActionItemStatus.StickyDisabled
                ||
                Scriptlet.Status == ActionItemStatus.StickyFail
                ||
                Scriptlet.Status == ActionItemStatus.StickyCaution)
            {
              expandable.SetErrorCount(Scriptlet.GetTotalFailedCheckResultCount());
            }

            bool newExpansionState = true;
            DisplayStyle current = Scriptlet.Style;
            DisplayStyle afterExpansion = current.AlternateStyle;
            if (afterExpansion == DisplayStyle.Invisible)
            {
              newExpansionState = false;
            }
            if (!Scriptlet.IsStyleAvailable(afterExpansion))
            {
              newExpansionState = false;
            }
            expandable.ExpansionEnabled = newExpansionState;
          }
        );
      }
    }

    internal void ChangeTriggerValue(bool newValue)
    {
      // The view is told of the new trigger value only after the current scriptlet run completes.
      if (view_ != null)
      {
        // Register to expand this viewable when the scriptlet engine is done.
        ScriptletLoader.Instance.RegisterAndRunScriptletRunCompleteDelegate(
          delegate()
          {
            view_.ScriptletTriggerValueChanged(Scriptlet, newValue);
          }
        );
      }

      Category cat = Scriptlet.Category;
      if (cat != null)
      {
        // A true value defers the category notification until after the view delegate, which was
        // registered first. A false value notifies immediately.
        if (newValue == true)
        {
          // If new value made trigger true, register new callback to re-evaluate trigger events after those
          // already registered because the controller needs updated to enable expansion events to be processed.
          ScriptletLoader.Instance.RegisterAndRunScriptletRunCompleteDelegate(
            delegate()
            {
              observers.ScriptletCategoryObserver.CategoryChanged(cat);
            }
          );
        }
        else
        {
          observers.ScriptletCategoryObserver.CategoryChanged(cat);
        }
      }
    }

    internal void RunJavaScriptAfterInternetAccessEnabled(string codeToExecute)
    {
      // Scheduled on the asynchronous queue. The code then runs only through the action that first
      // enables internet access.
      MainControllerStorage.Get.QueueAsynchronousProcess(
          delegate()
          {
            ActionFactoryManager.Get.ExecuteAction(
                                                  ActionFactoryManager.Get.
                                                  CreateExecuteDelegateAfterEnablingInternet(
                                                    delegate()
                                                    {
                                                      RunJavaScript(codeToExecute);
                                                    }));
          }
        );
    }

    internal void DecayPriority()
    {
      // Reports a view of this scriptlet to the prioritizer.
      Prioritizer.Instance.ScriptletViewed(Scriptlet);
    }

    /// <summary>
    /// Notifies the script that the display style of this scriptlet has changed.
    /// </summary>
    internal void SwitchToAlternateStyle(DisplayStyle newStyle)
    {
      // Without a view, no style-change notification is sent.
      if (view_ != null)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append("meldanix.OnStyleChanged('");
        sb.Append(Scriptlet.Name);
        sb.Append("');");
        AddJavaScript(sb.ToString());
      }
    }

    public string GetCategoryColor(string category)
    {
      // An unknown category yields "" without registering the alerts observer. Red (fail or
      // disabled) stops the scan, yellow beats green, and green replaces only gray. For Pass,
      // Caution, Pass the result is yellow; with no evaluated scriptlets it stays gray.
      Category cat = Category.Lookup(category);
      if (cat == null)
      {
        return "";
      }

      string color = "gray";
      foreach (ViewableScriptlet viewable in ScriptletLoader.Instance.GetLoadedCategory(cat))
      {
        if (viewable.Scriptlet.Status == ActionItemStatus.StickyFail ||
            viewable.Scriptlet.Status == ActionItemStatus.StickyDisabled)
        {
          color = "red";
          break;
        }else if (viewable.Scriptlet.Status == ActionItemStatus.StickyCaution)
        {
          color = "yellow";
        }else if (viewable.Scriptlet.Status == ActionItemStatus.StickyPass &&
                  color == "gray")
        {
          color = "green";
        }
      }

      ObserveAlertsCache();

      return color;
    }

    public string GetNumberOfIssuesForCategory(string category)
    {
      // Sums failed check counts across the category, skipping scriptlets that were never
      // evaluated. An unknown category yields "0".
      Category cat = Category.Lookup(category);
      if (cat == null)
      {
        return "0";
      }

      int count = 0;
      foreach (ViewableScriptlet viewable in ScriptletLoader.Instance.GetLoadedCategory(cat))
      {
        if (viewable.Scriptlet.Status != ActionItemStatus.StickyNotEvaluated)
        {
          count += viewable.Scriptlet.GetTotalFailedCheckResultCount();
        }
      }

      ObserveAlertsCache();

      return count.ToString();
    }

    public void RedisplayCategory(string category, string functionToExecute)
    {
      Category cat = Category.Lookup(category);
      if (cat == null)
      {
        return;
      }

      // Each scriptlet is redisplayed in its own view, if it has one, then the optional completion
      // function is queued as a call with no arguments.
      List<ViewableScriptlet> scriptlets = ScriptletLoader.Instance.GetLoadedCategory(cat);
      foreach (ViewableScriptlet viewable in scriptlets)
      {
        ScriptletDisplayer view = viewable.Scriptlet.ScriptletController.View;
        if (view != null)
        {
          view.DisplayScriptlet(viewable);
        }
      }

      if (!string.IsNullOrEmpty(functionToExecute))
      {
        AddJavaScript(functionToExecute + "();");
      }
    }

    public string GetFirstScriptletInCategory(string category)
    {
      // Returns the name of the first loaded scriptlet in load order, or "" for an unknown or
      // empty category.
      Category cat = Category.Lookup(category);
      if (cat == null)
      {
        return "";
      }

      List<ViewableScriptlet> scriptlets = ScriptletLoader.Instance.GetLoadedCategory(cat);
      if (scriptlets.Count > 0)
      {
        return scriptlets[0].Name;
      }
      return "";
    }

    void ObserveAlertsCache()
    {
      // Created once per controller; later alerts changes call RedisplayScriptlet.
      if (alertsCacheObserver_ == null)
      {
        alertsCacheObserver_ =
            new AlertsCacheObserver(RedisplayScriptlet);
      }
    }
    #endregion

    #region Script running
    
    public bool RunScript(string name)
    {
      // ASAPI scripts run through the shared script runner, while VBScript and JScript run as a
      // Windows script action. Any other type throws.
      Description script = scriptlet_.GetScript(name);
      switch( script.Type )
      {
      case ScriptType.ASAPI:
        return RunAsapiScript(script);
      case ScriptType.VBScript:
      case ScriptType.JScript:
        return RunWindowsScript(script);
      default:
        throw new ApplicationException( "ScriptType expanded awkwardly." );
      }
    }

    private bool RunWindowsScript(Description script)
    {
      ActionFactoryInterface factory = ActionFactoryManager.Get;
      IAction action =
          factory.CreateRunWindowsScriptAction(script.Script.InnerText, script.Type.ToString(),
                                               script.DebugFlag);
      // Always reports true once the action has executed.
      factory.ExecuteAction(action);
      return true;
    }

    private bool RunAsapiScript(Description script)
    {
      Runner runner = ScriptletLoader.Instance.ScriptRunner;
      // Replaces any earlier permission handle. A null permission or null script returns false
      // without running.
      scriptRunningPermission_ = runner.GetPermissionToRun();
      if (scriptRunningPermission_ != null && script != null)
      {
        scriptRunningPermission_.RunScript(script, javaScriptToExecute_);
        return true;
      }
      return false;
    }

    public void AbortScript()
    {
      // With no script started yet, nothing happens.
      if (scriptRunningPermission_ != null)
      {
        scriptRunningPermission_.AbortScript();
      }
    }

    private string CheckedObserverMethod(string methodName)
    {
      // Builds the guard prefix "if(typeof(<ns><method>)=="function") <ns><method>". Callers
      // append the argument list, so an undefined method is skipped silently.
      string namespaceName = ObserverUtilities.Namespace;
      return "if(typeof(" + namespaceName + methodName + ")==\"function\") " + namespaceName + methodName;
    }

    private string QuoteString(string str)
    {
      // Backslashes are escaped first, so later escapes are not doubled. CRLF is replaced before
      // lone CR or LF so it becomes one \n. For example a"b followed by CRLF and c becomes
      // "a\"b\nc".
      return '"' + str.Replace("\\", "\\\\")
                      .Replace("\"", "\\\"")
                      .Replace("\r\n", "\\n")
                      .Replace("\n", "\\n")
                      .Replace("\r", "\\n") + '"';
    }

    /// <summary>
    /// Arguments are joined raw, so each must already be a JavaScript expression such as a
    /// QuoteString result.
    /// </summary>
    private void CallJavaScriptMethod(string methodName, List<string> args)
    {
      string callee = CheckedObserverMethod(methodName);
      callee += "(";
      bool commaRequired = false;
      foreach (string arg in args)
      {
        if (commaRequired)
        {
          callee += ",";
        }
        callee += arg;
        commaRequired = true;
      }
      callee += ");";
      AddJavaScript(callee);
    }

    private void CallSimpleTestingMethod(TestRunInfo tri, string method, List<string> args)
    {
      Test test = tri.test();
      // Appends the test key and localized name after any arguments the caller supplied.
      args.Add(QuoteString(test.keyInModule()));
      args.Add(QuoteString(test.localizedName()));
      CallJavaScriptMethod(method, args);
    }
    
    private string CreateTipObject(Tip tip)
    {
      // Yields {title:"...",text:"...",extended_text:"...",type:"..."} with every field quoted.
      string result = "{";
      result += "title:" + QuoteString(tip.title()) + ",";
      result += "text:" + QuoteString(tip.text()) + ",";
      result += "extended_text:" + QuoteString(tip.extended_text()) + ",";
      result += "type:" + QuoteString(tip.type().toString());
      result += "}";
      return result;
    }
    
    private void OnTestingFinished(TestRunInfo tri)
    {
      // Arguments are test key, test name, result code and localized result, then a tips array of
      // the test's tips followed by its module's tips.
      List<string> args = new List<string>();
      Test test = tri.test();
      args.Add(QuoteString(test.keyInModule()));
      args.Add(QuoteString(test.localizedName()));
      args.Add(QuoteString(tri.result().ToString()));
      args.Add(QuoteString(tri.result().localizedName()));
      string tips = "[";
      for (uint i = 0;i < test.tipCount(); i++)
      {
        if (i != 0)
        {
          tips += ",";
        }
        tips += CreateTipObject(test.tip(i));
      }
      Module module = test.module();
      for (uint i = 0; i < module.tipCount(); i++)
      {
        // A comma precedes a module tip unless it is the very first entry. Two test tips and one
        // module tip give [t0,t1,m0].
        if (i != 0 || test.tipCount() != 0)
        {
          tips += ",";
        }
        tips += CreateTipObject(module.tip(i));
      }

      tips += "]";
      args.Add(tips);
      CallJavaScriptMethod("TestFinished", args);
    }

    /// <summary>
    /// Accumulates layout data for nodes between ClearGapiInfo and GapiInfoComplete.
    /// </summary>
    GapiDataStorage gapiInfo_ = new GapiDataStorage();
    internal void ClearGapiInfo()
    {
      gapiInfo_.StartDataAccumulation();
    }

    internal void GapiInfoComplete()
    {
      gapiInfo_.IsNowComplete();
    }

    internal void StoreGapiInfo(int x, int y, int width, int height, String text, String id, String type, String action)
    {
      // Each record is tagged with this scriptlet's name.
      GapiDataForNode gn = new GapiDataForNode( x, y, width, height, text, id, type, Scriptlet.Name, action);
      gapiInfo_.Add(gn);
    }

    public List<GapiDataInterface> GapiInfo
    {
      get
      {
        return gapiInfo_.Data;
      }
    }

    /// <summary>
    /// Subscriptions go directly to the storage's update event; the controller keeps no handlers
    /// itself.
    /// </summary>
    public event GapiDataUpdateDelegate GapiInfoChanged
    {
      add
      {
        gapiInfo_.OnUpdate += value;
      }
      remove
      {
        gapiInfo_.OnUpdate -= value;
      }
    }
    
    public string GetJavaScriptToExecute()
    {
      // The queue must also implement JavaScriptProvider, or the cast throws InvalidCastException.
      return ((JavaScriptProvider)javaScriptToExecute_).GetJavaScriptToExecute();
    }

    private void AddJavaScript(string code)
    {
      // The choice depends only on whether a view exists. Without one, code runs through the
      // dynamic code runner bound to this scriptlet.
      if (view_ != null)
      {
        javaScriptToExecute_.AddJavaScript(code);
      }
      else
      {
        DynamicCode dynCode = new DynamicCode(code, Scriptlet);
        DynamicCodeRunnerStorage.Get.Add(dynCode);
      }
    }

    public void RunJavaScript(string code)
    {
      // The code is first wrapped by the scriptlet into its executable form, then queued like
      // other generated script.
      AddJavaScript(Scriptlet.GetExecutableJavaScriptCode(code));
    }
    #endregion


    public static void ClearPreEnumerationCache()
    {
      // Switches every controller to live device queries with observers. Nothing in this class
      // sets caching back on, so later rebuilds record no snapshot.
      lock (allDeviceMutex_)
      {
        cacheProperties_ = false;
        preEnumerationDevicePropertiesCache_.Clear();
      }
    }
  }
}
