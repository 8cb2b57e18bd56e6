/*
 * Keeps a troubleshooter's nodes in a dictionary keyed by node name and answers lookups of a
 * node's solution and of where a named answer leads. The contents come from a Reader at
 * construction and can be replaced by Reload. Loading and both lookups take mutex_, so lookups
 * wait while a reload clears and refills the dictionary.
 */
using System;
using System.Collections.Generic;

namespace meldanix.models.scriptlet.troubleshooter
{
  public class Troubleshooter
  {
    private Object mutex_ = new Object();

    internal Troubleshooter(Reader reader)
    {
      Load(reader);
    }

    #region Reloading

    internal void Reload(Reader reader)
    {
      lock (mutex_)
      {
        nodes_.Clear();
        // Load takes mutex_ again, and Monitor locks are re-entrant, so this nested lock does not
        // block.
        Load(reader);
      }
    }

    #endregion

    #region Loading data from Reader

    private void Load(Reader reader)
    {
      lock (mutex_)
      {
        name_ = reader.Name;
        startNode_ = reader.StartNode;

        foreach (Node node in reader.Nodes)
        {
          // A duplicate node name throws, and by then name_, startNode_ and the nodes before the
          // duplicate are already in place.
          if (nodes_.ContainsKey(node.Name))
          {
            throw new ApplicationException("Troubleshooter " + Name +
              " contains multiple nodes named " + node.Name);
          }
          nodes_.Add(node.Name, node);
        }
      }
    }

    #endregion

    #region Properties

    private string name_;
    public string Name
    {
      get { return name_; }
    }

    #region Acting on Nodes

    public string GetDestinationNode(string nodeName, string destination)
    {
      lock (mutex_)
      {
        // The indexers throw KeyNotFoundException for an unknown node or destination. For example,
        // with node start mapping yes to cable, (start, yes) returns cable.
        Node node = nodes_[nodeName];
        string destinationNode = node.Destinations[destination];
        return destinationNode;
      }
    }

    public string GetNodeSolution(string nodeName)
    {
      lock (mutex_)
      {
        Node node = nodes_[nodeName];
        string nodeSolution = node.Solution;
        return nodeSolution;
      }
    }

    public List<string> Destinations
    {
      get
      {
        return new List<string>(nodes_.Keys);
      }
    }

    #endregion

    #region Properties

    private Dictionary<string, Node> nodes_ = new Dictionary<string, Node>();
    private string startNode_;
    public string StartNode
    {
      get { return startNode_; }
    }

    #endregion

    #endregion
  }
}
