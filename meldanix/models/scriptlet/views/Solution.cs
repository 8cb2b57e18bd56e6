using meldanix.helpers.externalinterfaces;
using System.Collections.Generic;
using System;
using meldanix.models.scriptlet.loader;
using System.Runtime.InteropServices;
using static meldanix.models.scriptlet.controller.state;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.troubleshooter;
using meldanix.views.custom.controls;

namespace meldanix.models.scriptlet.views
{
    /**
     * solutions are a way of showing more help than a trigger can have room for, while still associating
     * it with that trigger and remaining bound by the rules of scriptlet.aspx.  In general, the user can
     * go through a series of states, displaying one after the other.
     */
    public class solution
    {
        // formerly the solution class
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisibleAttribute(true)]
        public class JscriptObject : ComBridge
        {
            public JscriptObject(ScriptletView view, string regionName)
                : base(view)
            {
                // the scripting object is for beginnings... actually setting up the scope is the task of the main
                // scriptlet object. 
            }

            /*
             * This should never be called from the scriptlet object when it is in context, because it
             * will lose the current scriptlet object's scope.
             */
            public override void SetInitialState(string regionName, string initialStateName)
            {
                // This pushes onto the shared singleton history with empty args, which is why it
                // must not run while a scriptlet is active.
                Collection stateCollection = Collection.Instance;
                stateCollection.Push(regionName, initialStateName, "");
            }

            public override void changeScriptlet(string name, string url, string args)
            {
                Scriptlet scriptlet = ScriptletLoader.Instance.GetLoadedScriptlet(name);
                if (scriptlet == null)
                {
                    // Unknown scriptlet names are ignored, with no history entry and no change of
                    // state.
                    return;
                }

                // only update the state if we're not returning from a sub state.
                if (scriptlet.ScriptletController.getAttribute("subroutine-state") != "returning")
                {
                    Collection stateCollection = Collection.Instance;
                    stateCollection.Push(scriptlet.Style.Name, url, args);
                }
                base.changeScriptlet(name, url, args);
            }

            public override void changeScriptletThroughTroubleshooter(string name, string destination, string args)
            {
                Scriptlet scriptlet = ScriptletLoader.Instance.GetLoadedScriptlet(name);
                if (scriptlet != null)
                {
                    string troubleshooterName = getAttribute(name, "troubleshooter-name");
                    Troubleshooter troubleshooter = ScriptletLoader.Instance.GetLoadedTroubleshooter(troubleshooterName);
                    if (troubleshooter != null)
                    {
                        string currentNode = getAttribute(name, "troubleshooter-current-node");
                        string destNode = troubleshooter.GetDestinationNode(currentNode, destination);
                        string destSolution = troubleshooter.GetNodeSolution(destNode);

                        // tell the state collection where to go
                        Collection stateCollection = Collection.Instance;
                        // The resolved solution is pushed, not the raw destination, so going back
                        // returns to real solution pages.
                        stateCollection.Push(scriptlet.Style.Name, destSolution, args);
                    }
                }

                // change the state of the solution
                base.changeScriptletThroughTroubleshooter(name, destination, args);
            }

            public string getHistory()
            {
                Collection stateCollection = Collection.Instance;
                return stateCollection.HistoryAsJavaScript(DisplayStyle.Solution.Name);
            }

            public void backButton()
            {
                string regionName = DisplayStyle.Solution.Name;
                Collection stateCollection = Collection.Instance;

                if (stateCollection.HasHistory(regionName))
                {
                    // The name of the current top entry is kept, because after the pops it is the
                    // scriptlet that gets told to change.
                    string scriptlet = stateCollection.TopName(regionName);

                    // go to the next state down
                    stateCollection.Pop(regionName);

                    string destination = null;
                    bool foundDestination = false;

                    // if we encounter any scriptlets that need you to remember where you went, go back
                    while (true)
                    {
                        destination = stateCollection.TopName(regionName);
                        Scriptlet dest = ScriptletLoader.Instance.GetLoadedScriptlet(destination);

                        if (dest == null)
                        {
                            break;
                        }

                        if (dest.WillRedirect)
                        {
                            stateCollection.Pop(regionName);
                        }
                        else
                        {
                            foundDestination = true;
                            break;
                        }
                    }

                    if (!foundDestination)
                    {
                        // If every earlier entry redirected, or none was loaded, the back button
                        // leaves the solution and nothing below runs.
                        PageChanger.ChangePage("BackButton");
                        return;
                    }

                    string subState = stateCollection.GetFromTop(regionName, "subroutine-state");
                    if (subState == "calling")
                    {
                        // A pending subroutine call is marked as unwinding so the called scriptlet
                        // can tell it is being backed out of.
                        stateCollection.Set(regionName, "subroutine-state", "unwinding");
                    }

                    base.changeScriptlet(scriptlet, destination, "");
                }
                else
                {
                    PageChanger.ChangePage("BackButton");
                }
            }
        }

        // formerly the view_ class
        public class View : HtmlView
        {
            private String startingScriptletName_ = null;
            private String pageName_ = null;

            /**
             * To be used for displaying the full solution, ie: from manage issues.
             */
            public View(ViewableScriptlet script, string pageName, string templateName, string args)
                : base(DisplayStyle.Solution, pageName, templateName)
            {
                pageName_ = pageName;
                Collection stateCollection = Collection.Instance;
                string solutionName = DisplayStyle.Solution.Name;
                // The region is cleared before it is added, so opening a full solution always
                // starts with an empty history.
                stateCollection.ClearRegion(solutionName);
                stateCollection.AddRegion(solutionName);
                SetArguments(solutionName, script.Scriptlet, args);
                // Order matters here. SetArguments pushes an empty base entry first, then the
                // initial state is pushed on top of it, so backing out stops at that base entry.
                JavaScriptObject.SetInitialState(script.Scriptlet.Style.Name, script.Name);

                DisplayScriptlet(script);
            }

            /**
             * To be used for switching between multiple windows, ie: changing style from the trigger bar.
             */
            public View(string pageName, string templateName)
                : base(DisplayStyle.Solution, pageName, templateName)
            {
                pageName_ = pageName;

                Collection stateCollection = Collection.Instance;
                string solutionName = DisplayStyle.Solution.Name;
                stateCollection.AddRegion(solutionName);

                // This reuses whatever is on top of the existing history, so the region must
                // already hold a solution state.
                Scriptlet scriptlet = ScriptletLoader.Instance.GetLoadedScriptlet(stateCollection.TopName(solutionName));

                if (scriptlet != null)
                {
                    ViewableScriptlet vscript = ViewableScriptlet.CompleteScriptletConversion(scriptlet);

                    DisplayScriptlet(vscript);
                }
                else
                {
                    throw new ApplicationException("Could not load solutions from the database because a solution was changed.");
                }
            }

            protected override EmbeddableJscriptObject DefaultEmbeddableJscriptObject()
            {
                return new JscriptObject(this, pageName_);
            }

            private DisplayStyle SetPropertyAndGetStyle(ViewableScriptlet script)
            {
                startingScriptletName_ = script.Name;
                return DisplayStyle.Solution;
            }

            private void SetArguments(string regionName, Scriptlet script, string args)
            {
                Collection stateCollection = Collection.Instance;
                // The empty entry marks the bottom of the history. backButton finds no loaded
                // scriptlet there and leaves the page.
                stateCollection.Push(regionName, "", "");

                Dictionary<string, string> parsedArgs = UtilityFunctions.ParseScriptletArgs(args);
                foreach (string key in parsedArgs.Keys)
                {
                    script.ScriptletController.setAttribute(key, parsedArgs[key]);
                }
            }
        }
    }
}
