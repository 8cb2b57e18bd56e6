/*
 * Parses one troubleshooter node element into its name, its solution text and a map of named
 * destinations. The constructor reads them in that order, so a missing name is reported before a
 * missing solution. Any failure throws out of the constructor, so no partly built Node is
 * returned. Only direct children named destination are read, and other children are skipped.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace meldanix.models.scriptlet.troubleshooter
{
  class Node
  {
    public Node(XmlNode description)
    {
      ReadName(description);
      ReadSolution(description);
      ReadDestinations(description);
    }

    #region Name

    private string name_;
    public string Name
    {
      get { return name_; }
    }

    private void ReadName(XmlNode description)
    {
      if (description.Attributes["name"] != null)
      {
        name_ = description.Attributes["name"].Value;
      }
      else
      {
        throw new ApplicationException("All troubleshooter nodes must have a name.");
      }
    }

    #endregion

    #region Solution

    private string solution_;
    public string Solution
    {
      get { return solution_; }
    }

    private void ReadSolution(XmlNode description)
    {
      if (description.Attributes["solution"] != null)
      {
        solution_ = description.Attributes["solution"].Value;
      }
      else
      {
        throw new ApplicationException("All troubleshooter nodes must have a solution.");
      }
    }

    #endregion

    #region Destinations

    private Dictionary<string, string> destinations_ = new Dictionary<string, string>();
    public Dictionary<string, string> Destinations
    {
      get { return destinations_; }
    }

    private void ReadDestinations(XmlNode description)
    {
      foreach(XmlNode node in description.ChildNodes)
      {
        if (node.Name == "destination")
        {
          if (node.Attributes["name"] != null && node.Attributes["destination"] != null)
          {
            string name = node.Attributes["name"].Value;
            string destination = node.Attributes["destination"].Value;
            // Dictionary.Add throws ArgumentException on a repeated destination name, so each name
            // must be unique within its node, while targets may repeat. For example, yes pointing
            // to cable and no pointing to cable both load, but two entries named yes do not.
            destinations_.Add(name, destination);
          }
          else
          {
            throw new ApplicationException("Destination in troubleshooter node did not have both a name and a destination attribute.");
          }
        }
      }
    }

    #endregion
  }
}
