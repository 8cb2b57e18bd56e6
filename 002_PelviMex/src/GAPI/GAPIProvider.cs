/*
 * Converts UI element records into the text form that meldanix.gapi.Provider accepts and manages
 * their registration by id. Callers build UIElementInfo records holding an id, screen bounds,
 * descriptions, and either actions or a scriptlet element. RegisterElements turns each action into
 * a comma-separated ActionStrings line, joins the lines with newlines and calls RegisterElement.
 * UpdateRegisteredElements wraps that call in a registration transaction, and
 * RevokeRegisteredElements removes entries by id. ActionFromString reverses the reflection form,
 * loading the named assembly from the directory that Initialize stored in ModulePath. Static
 * helpers derive ids from the parent chain, descriptions from the displayed text, and action lists
 * from element tags.
 */
using meldanix.aspenFramework;
using meldanix.gapi;
using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.gapi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using System.Windows.Documents;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.GAPI
{
    /// <summary>
    /// Static facade over meldanix.gapi.Provider: turns element infos into newline-separated
    /// strings and registers, updates or revokes them by id.
    /// </summary>
    public class GAPIProvider
    {
        /// <summary>
        /// Immutable integer screen rectangle. RegisterElements sends it to the provider only
        /// through ToString, so the text format below is what the client receives.
        /// </summary>
        public class PositionedRectangle
        {
            public PositionedRectangle(int x, int y, int w, int h)
            {
                X = x;
                Y = y;
                Width = w;
                Height = h;
            }

            public override string ToString()
            {
                // For example, (10, 20, 30, 40) yields "X=10, Y=20, W=30, H=40".
                return "X=" + X.ToString() + ", Y=" + Y.ToString() + ", W=" + Width.ToString() + ", H=" + Height.ToString();
            }

            // members
            public readonly int X;
            public readonly int Y;
            public readonly int Width;
            public readonly int Height;
        }

        /// <summary>
        /// One fact about an element, as a type tag plus text. RegisterElements writes each one as
        /// a "Type=Text" line.
        /// </summary>
        public class Description
        {
            // types
            public enum Types
            {
                // This must match DescriptionTypes in ClientSpecifics.cs.

                DisplayedText,      // The text actually seen on page.  Description.Text is this string.
                /// <summary>
                /// The client receives the names of these members, not their numeric values,
                /// because RegisterElements writes d.Type.ToString(). Renaming any member changes
                /// the registered text.
                /// </summary>
                UIElementType,      // The type of UI element.  Description.Text is, for example, "Button".
                /* no longer used */  Appearance,         // Description.Text not used - look at UIElementInfo.Bounds.
                MELDANIXStringKey        // A tag to be used to find globally-defined UI strings, i.e. UIStringResources.Resources.
            }

            public Description(Types type, string text)
            {
                Type = type;
                Text = text;
            }

            // members
            public readonly Types Type;
            public readonly string Text;
        };

        /// <summary>
        /// Everything registered for one UI element. Equality and hashing use Id alone, so two
        /// infos with the same Id but different bounds or actions compare equal.
        /// </summary>
        public class UIElementInfo
        {
            /// <summary>
            /// Base constructor shared by the other two. It sets neither Actions nor
            /// ScriptletElement, so those stay null unless a chaining constructor assigns one.
            /// </summary>
            public UIElementInfo(
                string id,
                PelviMex.GAPI.GAPIProvider.PositionedRectangle bounds,
                List<PelviMex.GAPI.GAPIProvider.Description> descriptions,
                List<List<IAction>> actionSequencesToEnable,
                List<List<IAction>> actionSequencesToBringIntoView
            )
            {
                Id = id;
                Bounds = bounds;
                Descriptions = descriptions;
                // Copying the enable list keeps the AddRange below from altering the caller's
                // list. A null input stays null.
                List<List<IAction>> actionSequencesToMakeUseable =
                    actionSequencesToEnable != null ?
                        new List<List<IAction>>(actionSequencesToEnable) :
                        null;
                // Only a 0×0 rectangle takes this branch, such as the empty Rect that
                // GAPIProviderHelper produces after scroll clipping; a 0×30 rectangle does not.
                // For such elements the bring-into-view sequences are appended after any enable
                // sequences. In this branch actionSequencesToBringIntoView must not be null,
                // because both the List copy constructor and AddRange throw ArgumentNullException
                // on null.
                if (Bounds.Height == 0 && Bounds.Width == 0)
                {
                    if (actionSequencesToMakeUseable == null)
                    {
                        actionSequencesToMakeUseable = new List<List<IAction>>(actionSequencesToBringIntoView);
                    }
                    else
                    {
                        actionSequencesToMakeUseable.AddRange(actionSequencesToBringIntoView);
                    }
                }
                // This is null when neither list applied, and RegisterElements then sends an empty
                // string. An empty but non-null list is sent as ">WaitForEnable" instead.
                ActionSequencesToMakeUseable = actionSequencesToMakeUseable;
            }

            /// <summary>
            /// Variant for elements driven by IAction objects. RegisterElements serializes each of
            /// these actions as its own line.
            /// </summary>
            public UIElementInfo(
                string id,
                List<IAction> actions,
                PelviMex.GAPI.GAPIProvider.PositionedRectangle bounds,
                List<PelviMex.GAPI.GAPIProvider.Description> descriptions,
                List<List<IAction>> actionSequencesToEnable,
                List<List<IAction>> actionSequencesToBringIntoView
            ) : this(id, bounds, descriptions, actionSequencesToEnable, actionSequencesToBringIntoView)
            {
                Actions = actions;
            }

            /// <summary>
            /// Variant for elements whose behaviour is a client-side scriptlet. RegisterElements
            /// then emits a single line built from this element.
            /// </summary>
            public UIElementInfo(
                string id,
                GapiDataInterface scriptletElement,
                PelviMex.GAPI.GAPIProvider.PositionedRectangle bounds,
                List<PelviMex.GAPI.GAPIProvider.Description> descriptions,
                List<List<IAction>> actionSequencesToEnable,
                List<List<IAction>> actionSequencesToBringIntoView
            ) : this(id, bounds, descriptions, actionSequencesToEnable, actionSequencesToBringIntoView)
            {
                ScriptletElement = scriptletElement;
            }

            // string equality test
            public static bool operator ==(UIElementInfo lhs, UIElementInfo rhs)
            {
                // Compares Id strings only, consistent with Equals and GetHashCode below.
                return lhs.Id == rhs.Id;
            }

            public static bool operator !=(UIElementInfo lhs, UIElementInfo rhs)
            {
                return lhs.Id != rhs.Id;
            }

            public override int GetHashCode()
            {
                return Id.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                // Any object that is not a UIElementInfo, including null, is unequal.
                if (obj is UIElementInfo)
                {
                    UIElementInfo uiei = (UIElementInfo) obj;
                    return uiei.Id == Id;
                }
                return false;
            }

            // members

            public readonly string Id;
            public readonly List<IAction> Actions;  // null if ScriptletElement non-null
            public readonly GapiDataInterface ScriptletElement; // null if Actions non-null
            public readonly PositionedRectangle Bounds;
            public readonly List<Description> Descriptions;
            /// <summary>
            /// Each inner list is one sequence of actions run in order. The constructor decides
            /// whether the bring-into-view sequences are included.
            /// </summary>
            public readonly List<List<IAction>> ActionSequencesToMakeUseable;
        }

        /// <summary>
        /// Encodes one action as a comma-separated line. The line holds the change type and the
        /// execution type, followed either by the assembly, the class name and parenthesised
        /// constructor arguments, or by scriptlet data. ActionFromString parses only the reflection
        /// form back into an IAction.
        /// </summary>
        protected class ActionStrings
        {
            /// <summary>
            /// As with Description.Types, ToString writes these member names into the line text,
            /// and ActionFromString compares against them.
            /// </summary>
            public enum ActionExecutionTypes
            {
                // This must match ActionExecutionTypes in ClientSpecifcs.cs.

                Reflection, // Action class will be reified via reflection
                ScriptletSpecified, // Execution will be scriptlet in javascript on the client (browser).
                ScriptletUnspecified // Execution will be scriptlet in javascript on the client (browser).
            }

            /// <summary>
            /// Derives the change type from the interfaces the action implements and records what
            /// is needed to rebuild the action by reflection.
            /// </summary>
            public ActionStrings(IAction action)
            {
                changedThePage = action is IPageAction;
                subpageUpdate = action is ISubpageAction ? (action as ISubpageAction).Update.ToString() : null;
                // An action cannot be both an IPageAction and an ISubpageAction, since the change
                // type can name only one of the two.
                if (changedThePage && subpageUpdate != null)
                {
                    throw new Exception("One action changing both the page and the subpages is currently not supported.");
                }
                if (action is IActionChangeType)
                {
                    actionChangeType = (action as IActionChangeType).ActionChangeType;
                }
                else
                {
                    // Without an explicit IActionChangeType, the order of checks decides: a page
                    // action comes first, then a subpage action, and anything else is reported as
                    // HardwareTestResult.
                    actionChangeType = changedThePage ? ActionChangeTypes.Page :
                                        subpageUpdate != null ? ActionChangeTypes.Subpage :
                                        ActionChangeTypes.HardwareTestResult;
                }

                actionExecutionType = ActionExecutionTypes.Reflection;
                Type type = action.GetType();
                actionClassFullName = type.FullName;
                // Module.Name is the module's file name without a directory.
                // ActionFromReflectionStrings prefixes ModulePath to it to find the file again.
                actionAssemblyName = type.Module.Name;
                actionHeaderString = action.HeaderString;


                // Do not know if an uninitialized instance of the action will work ...
                if (type.GetConstructor(new Type[] { }) != null)
                {
                    // Whether or not a parameterless constructor exists, arguments from
                    // IActionConstructorParametersAsStrings are used. Without that interface, a
                    // parameterless constructor gives "", written as "()", and its absence gives
                    // null, which ToString writes as "(???)".
                    if (action is IActionConstructorParametersAsStrings)
                    {
                        constructorArgs = (action as IActionConstructorParametersAsStrings).Partial;
                    }
                    else
                    {
                        constructorArgs = "";
                    }
                }
                else
                {
                    if (action is IActionConstructorParametersAsStrings)
                    {
                        constructorArgs = (action as IActionConstructorParametersAsStrings).Partial;
                    }
                    else
                    {
                        constructorArgs = null;
                    }
                }
            }

            /// <summary>
            /// Scriptlet form. A non-empty Scriptlet selects ScriptletSpecified, which writes both
            /// the scriptlet and the action; otherwise only the action is written. No reflection
            /// fields are set here.
            /// </summary>
            public ActionStrings(GapiDataInterface scriptletElement)
            {
                actionHeaderString = "Unknown: displayed by a GAPI client is a bug.";   // because we have no IAction to create a header string

                if (!string.IsNullOrEmpty(scriptletElement.Scriptlet)) 
                {
                    actionExecutionType = ActionExecutionTypes.ScriptletSpecified;
                }
                else 
                {
                    actionExecutionType =  ActionExecutionTypes.ScriptletUnspecified;
                }
                actionChangeType = ActionChangeTypes.None;    // no real semantics here; this change type will result in no action
                this.scriptletElement = scriptletElement;
            }

            public override string ToString()
            {
                // Example for a page action with a parameterless constructor:
                // "Page,Reflection,Lib.dll,Ns.MyAction()".
                StringBuilder sb = new StringBuilder(actionChangeType.ToString());
                sb.Append(",");
                sb.Append(actionExecutionType.ToString());
                sb.Append(",");

                if (actionExecutionType == ActionExecutionTypes.Reflection)
                {
                    sb.Append(actionAssemblyName);
                    sb.Append(",");
                    sb.Append(actionClassFullName);
                    // The arguments are not escaped, so any comma inside them adds extra fields to
                    // the line.
                    sb.Append(constructorArgs != null ? ("(" + constructorArgs + ")") : "(???)");
                }
                else if (actionExecutionType == ActionExecutionTypes.ScriptletSpecified)
                {
                    sb.Append(scriptletElement.Scriptlet);
                    sb.Append(",");
                    sb.Append(scriptletElement.Action);
                }
                else if (actionExecutionType == ActionExecutionTypes.ScriptletUnspecified)
                {
                    sb.Append(scriptletElement.Action);
                }

                return sb.ToString();
            }

            /// <summary>
            /// Accepts exactly four comma-separated fields, and only the Page change type with
            /// Reflection execution; anything else throws. For
            /// "Page,Reflection,Lib.dll,Ns.MyAction()", the values "Lib.dll" and "Ns.MyAction()"
            /// are passed on.
            /// </summary>
            public static IAction ActionFromString(string strAction)
            {
                string[] strActionTokens = strAction.Split(new char[] { ',' });
                if (strActionTokens.Length != 4)
                {
                    throw new Exception("ActionFromString: action string constructor is malformed: " + strAction);
                }

                if (strActionTokens[0] != ActionChangeTypes.Page.ToString()) // As of 2010-05-26, all tests changed the page.
                {
                    throw new Exception("ActionFromString: action string change type " + strActionTokens[0] + " not currently supported");
                }

                if (strActionTokens[1] != ActionExecutionTypes.Reflection.ToString())  // As of 2010-05-26, all tests used reflection.
                {
                    throw new Exception("ActionFromString: action string execution type " + strActionTokens[1] + " not currently supported");
                }

                return ActionFromReflectionStrings(strActionTokens[2], strActionTokens[3]);
            }

            private static IAction ActionFromReflectionStrings(string assemblyName, string constructorString)
            {
                // constructorString comes in the form
                //  "<namespace?><class name>(<optional args observing " quoting ".")>"
                string[] aNamePlusRest = constructorString.Split(new char[] { '(' });
                // Exactly one '(' is allowed, so a parenthesis inside the arguments makes the
                // string malformed.
                if (aNamePlusRest.Length != 2)
                {
                    throw new Exception("ActionFromReflectionStrings: action string constructor is malformed: " + constructorString);
                }

                string typeName = aNamePlusRest[0];
                string arglist = aNamePlusRest[1];
                // Splitting "Ns.MyAction()" leaves arglist as ")". This check and the Remove below
                // strip that ')' and leave "", which is the no-argument case.
                if (arglist[arglist.Length - 1] != ')')
                {
                    throw new Exception("ActionFromReflectionStrings: action string constructor args not terminated by ')': " + constructorString);
                }
                arglist = arglist.Remove(arglist.Length - 1);

                Assembly assembly = null;
                object action = null;
                // ModulePath ends with a separator, so plain concatenation yields a full file
                // path, which Assembly.LoadFile requires.
                string assemblyFullPath = GAPIProvider.ModulePath + assemblyName;
                try
                {
                    assembly = Assembly.LoadFile(assemblyFullPath);
                }
                catch (Exception e)
                {
                    // The load failure is logged, then rethrown wrapped, with the original
                    // exception as the inner exception.
                    LOG.Info("Swallowed exception: " + e);
                    throw new Exception("ActionFromReflectionStrings: assembly " + assemblyFullPath + " could not be loaded.", e);
                }

                if (String.IsNullOrEmpty(arglist)) // no args are currently supported.
                {
                    try
                    {
                        // CreateInstance looks the type up by its full name in that assembly and
                        // calls its parameterless constructor. It returns null when the type is
                        // not found, and the IAction check below then rejects that null.
                        action = assembly.CreateInstance(typeName);
                    }
                    catch (Exception e)
                    {
                        LOG.Info("Swallowed exception: " + e);
                        throw new Exception(
                            "ActionFromReflectionStrings: could not create instance of " + typeName +
                            ", so either the type does not exist in the assembly " +
                            assemblyFullPath + " or it does not have a default constructor.", e
                        );
                    }

                    if (!(action is IAction))
                    {
                        throw new Exception("ActionFromReflectionStrings: new instance of " + typeName + " does not provide the IAction interface.");
                    }
                }

                return action as IAction;
            }

            private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ActionStrings));

            /// <summary>
            /// Only the IAction constructor sets these two fields; for scriptlet elements they stay
            /// false and null.
            /// </summary>
            public readonly bool changedThePage;
            public readonly string subpageUpdate;

            private readonly ActionChangeTypes actionChangeType;
            private readonly ActionExecutionTypes actionExecutionType;

            private readonly string actionClassFullName;
            private readonly string actionAssemblyName;
            public readonly string actionHeaderString;
            private readonly string constructorArgs;

            private readonly GapiDataInterface scriptletElement;
        }

        /// <summary>
        /// GAPIProviderHelper compares this against the clipped screen rectangle. If either clipped
        /// side is shorter than this, the whole rectangle becomes empty, and UIElementInfo then
        /// treats the element as needing bring-into-view actions.
        /// </summary>
        public const uint MinElementPixels = 5; // heights, widths less than this many pixels will be considered zero

        /// <summary>
        /// Evaluated once, when the class is initialised. Initialize does nothing if no client was
        /// present at that point.
        /// </summary>
        public static readonly bool IsEnabled = meldanix.gapi.Provider.HasClient();

        /// <summary>
        /// Directory of the program module, including its trailing separator. Only Initialize sets
        /// it, and only when IsEnabled is true.
        /// </summary>
        private static string ModulePath;

        /// <summary>
        /// Revokes by Id only; no other field of each info is used.
        /// </summary>
        public static void RevokeRegisteredElements(List<UIElementInfo> elements)
        {
            DumpElementsToConsole(elements);

            foreach (UIElementInfo e in elements)
            {
                meldanix.gapi.Provider.RevokeRegisteredElement(e.Id);
            }
        }

        /// <summary>
        /// Wraps the whole batch in one provider transaction, so every element in the list is
        /// registered between a single begin and a single end.
        /// </summary>
        public static void UpdateRegisteredElements(List<UIElementInfo> elements)
        {
            meldanix.gapi.Provider.BeginRegistrationTransaction("GAPIProvider.UpdateRegisteredElements");

            RegisterElements(elements);

            meldanix.gapi.Provider.EndRegistrationTransaction("GAPIProvider.UpdateRegisteredElements");
        }

        /// <summary>
        /// ScrollViewerHelper calls this method and EndRegistrationTransaction in pairs with the
        /// same arguments, so both calls produce the same description text.
        /// </summary>
        public static void BeginRegistrationTransaction(object instance, string methodOrEventDesc)
        {
            meldanix.gapi.Provider.BeginRegistrationTransaction(TransactionDescrtiption(instance, methodOrEventDesc));
        }

        public static void EndRegistrationTransaction(object instance, string methodOrEventDesc)
        {
            string tdesc = TransactionDescrtiption(instance, methodOrEventDesc);
            meldanix.gapi.Provider.EndRegistrationTransaction(tdesc);
        }

        /// <summary>
        /// Clears the provider's page and records the directory part of fullPath. For example,
        /// C:\app\main.exe gives C:\app\ as ModulePath. A path with no separator gives an empty
        /// ModulePath, because LastIndexOfAny returns -1 and Remove(0) leaves nothing.
        /// </summary>
        protected static void Initialize(string fullPath)
        {
            if (IsEnabled)
            {
                meldanix.gapi.Provider.OnPageCleared();

                // Action instantiation requires knowing where the assembly that
                // defines each action resides.
                int len = fullPath.LastIndexOfAny(new char[] { '\\', '/' });
                ModulePath = fullPath.Remove(len + 1);
            }
        }

        private static void DumpElementsToConsole(List<UIElementInfo> elements)
        {
        }

        /// <summary>
        /// Registers each info separately, passing the id, three text blocks and the bounds string.
        /// This method opens no transaction itself; UpdateRegisteredElements or a caller's
        /// Begin/End pair supplies one.
        /// </summary>
        public static void RegisterElements(List<UIElementInfo> elements)
        {
            DumpElementsToConsole(elements);

            foreach (UIElementInfo info in elements)
            {
                StringBuilder sb = new StringBuilder();
                // Actions take precedence. ScriptletElement is used only when Actions is null, and
                // it gives exactly one line.
                if (info.Actions != null)
                {
                    foreach (IAction action in info.Actions)
                    {
                        ActionStrings actionStrings = new ActionStrings(action);
                        sb.Append(actionStrings.ToString());
                        sb.Append("\n");
                    }
                }
                else
                {
                    ActionStrings actionStrings = new ActionStrings(info.ScriptletElement);
                    sb.Append(actionStrings.ToString());
                    sb.Append("\n");
                }

                string dataInterfaceActions = sb.ToString();

                sb = new StringBuilder();
                // One "Type=Text" line per description, for example "DisplayedText=OK\n".
                foreach(Description d in info.Descriptions)
                {
                    sb.Append(d.Type.ToString());
                    sb.Append("=");
                    sb.Append(d.Text);
                    sb.Append("\n");
                }

                string dataInterfaceDescriptions = sb.ToString();

                sb = new StringBuilder();
                // There are three cases. Null gives an empty string, and an empty list gives the
                // single marker line ">WaitForEnable". Otherwise each sequence is written one line
                // per action, with a blank line between sequences; for example, sequences [A] and
                // [B, C] give "a\n\nb\nc\n", where a, b and c are the ActionStrings lines.
                if (info.ActionSequencesToMakeUseable != null)
                {
                    if (info.ActionSequencesToMakeUseable.Count == 0) {
                        sb.Append(">WaitForEnable\n");
                    }
                    else
                    {
                        bool first = true;
                        foreach (List<IAction> alist in info.ActionSequencesToMakeUseable)
                        {
                            if (!first)
                            {
                                sb.Append("\n");
                            }
                            first = false;
                            foreach (IAction action in alist)
                            {
                                ActionStrings actionStrings = new ActionStrings(action);
                                sb.Append(actionStrings.ToString());
                                sb.Append("\n");
                            }
                        }
                    }
                }

                string dataInterfaceActionSequencesToMakeUseable = sb.ToString();

                meldanix.gapi.Provider.RegisterElement(
                    info.Id,
                    dataInterfaceActions,
                    info.Bounds.ToString(),
                    dataInterfaceDescriptions,
                    dataInterfaceActionSequencesToMakeUseable
                );
            }

            return;
        }

        /// <summary>
        /// Returns at most one action: the instance's own ISingleActionContainer action, or else
        /// one found through its Tag. It throws when neither exists, so a returned list is never
        /// empty.
        /// </summary>
        public static List<IAction> ActionListFromInstance(
            object instance
        )
        {
            List<IAction> actions = new List<IAction>();
            if (instance is ISingleActionContainer)
            {
                IAction action = (instance as ISingleActionContainer).Action;
                actions.Add(action);
            }

            if (actions.Count == 0)
            {
                // Assume that an ancestor of the element has an action that
                // should be registered with the framework.  Look for a Tag
                // property, and init result with any action found therein.
                PropertyInfo tagProp = instance.GetType().GetProperty("Tag");
                if (tagProp != null)
                {
                    object instanceTag = tagProp.GetValue(instance, null);
                    // This is an exact type comparison, so a Tag whose type derives from
                    // ElementTagHelper is not searched.
                    if (instanceTag.GetType() == typeof(ElementTagHelper))
                    {
                        ElementTagHelper tagHelper = instanceTag as ElementTagHelper;
                        ISingleActionContainer action = tagHelper.FindElementTag<ISingleActionContainer>();

                        if (action != null)
                        {
                            IAction actionToRegister = (action as ISingleActionContainer).Action;
                            actions.Add(actionToRegister);
                        }
                    }
                }
            }

            if (actions.Count == 0)
            {
                // Maybe we'll get a different instance.
                throw new Exception("Instance does not implement known action container interface.");
            }

            return actions;
        }

        /// <summary>
        /// Builds a slash-separated path from the root down to shortId. Each ancestor is written as
        /// its type's full name, plus ":Name" when its Name is non-empty. For example, a Grid named
        /// main inside an unnamed Window, with shortId "Button:ok", gives
        /// "System.Windows.Window/System.Windows.Controls.Grid:main/Button:ok". A null parent
        /// returns shortId unchanged.
        /// </summary>
        public static string FullIdFromParentAndShortId<AncestorCommonType>(
            AncestorCommonType parent,
            string shortId
        ) where AncestorCommonType : class
        {
            // Unlike the parent-pointer path determined by the layout framework,
            // careful crafting of AddOns in WPF > v4 may result in element trees
            // whose parent-pointer path differs from compile/pasrse time nesting.
            // Therefore, we walk up the conceptual (i.e. compile/parse time) nesting
            // tree and register the results.  The client will track its own version
            // of the tree.

            string fullId = shortId;
            object node = parent;

            while (node != null)
            {
                Type nodeType = node.GetType();
                string frameworkElementId = nodeType.ToString();
                // Name and Parent are read by reflection, so every node on the chain must expose
                // both properties; GetProperty returns null for a missing property.
                PropertyInfo idProp = nodeType.GetProperty("Name");
                string nameAttr = idProp.GetValue(node, null) as string;
                PropertyInfo logicalParentProp = nodeType.GetProperty("Parent");
                object parentNode = logicalParentProp.GetValue(node, null);
                // When the logical parent is missing, a non-null Tag lets ElementTagHelper supply
                // the parent. This continues the walk across nesting that the Parent property does
                // not show.
                if (parentNode == null)
                {
                    PropertyInfo tagProp = nodeType.GetProperty("Tag");
                    if (tagProp.GetValue(node, null) != null)
                    {
                        parentNode = ElementTagHelper.GetParentOfTaggedElement(node);
                    }
                }

                if (String.IsNullOrEmpty(nameAttr))
                {
                    fullId = frameworkElementId + "/" + fullId;
                }
                else
                {
                    fullId = frameworkElementId + ":" + nameAttr + "/" + fullId;
                }

                node = parentNode;
            }

            return fullId;
        }

        /// <summary>
        /// DisplayedText always comes first. The string-key description is added only for
        /// ISingleMELDANIXStringKeyContainer instances.
        /// </summary>
        public static List<Description> DescriptionListFromInstanceAndDisplayedText(
            object instance,
            string displayedText
        )
        {
            List<Description> descriptions = new List<Description>();

            descriptions.Add(new Description(Description.Types.DisplayedText, displayedText));

            if (instance is ISingleMELDANIXStringKeyContainer)
            {
                descriptions.Add(new Description(Description.Types.MELDANIXStringKey, (instance as ISingleMELDANIXStringKeyContainer).MELDANIXStringKey));
            }

            return descriptions;
        }

        /// <summary>
        /// Example: a Grid named main with the description "Load" gives "Instance Type:
        /// System.Windows.Controls.Grid Method or event description: Load Instance Name: main". The
        /// name part is dropped when the type has no Name property or the value is not a string.
        /// </summary>
        private static string TransactionDescrtiption(
            object instance,
            string methodOrEventDesc
            )
        {
            PropertyInfo ids = instance.GetType().GetProperty("Name");
            string name = null;
            if (ids != null)
            {
                name = ids.GetValue(instance, null) as string;
            }

            return "Instance Type: " + instance.GetType().ToString()
                + " Method or event description: " + methodOrEventDesc
                + (name == null ? "" : " Instance Name: " + name)
                ;
        }
    }
}
