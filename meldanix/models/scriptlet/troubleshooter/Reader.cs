/*
 * Loads a troubleshooter definition file and exposes its name, start node name and parsed Node
 * list for Troubleshooter to consume. The public constructor reads and parses the file first. It
 * then chains to the private constructor, which reads the name, the start node and the nodes, in
 * that order, from the troubleshooter element. Each step throws on missing required data, so any
 * Reader that is constructed has a name and a start node.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using meldanix.models.scriptlet.loader;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.troubleshooter
{
  class Reader
  {
    private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(Reader));

    public Reader(string filePath)
      : this( ReadXmlFromFile(filePath) )
    {
    }

    #region Read In Data

    private List<Node> nodes_ = new List<Node>( ) ;

    private Reader( XmlNode contents )
    {
      // The name is read first so that the debug line below can include it.
      ReadName( contents );
      LOG.Debug( "Reading troubleshooter " + Name + " from file." );
      ReadStartNode( contents );
      ReadNodes( contents );
    }

    #region Read XML from file

    static private XmlNode ReadXmlFromFile(string filePath)
    {
      string fileContents = meldanix.models.scriptlet.loader.Reader.ReadFile(filePath);
      XmlDataDocument document = new XmlDataDocument();
      // The resolver is cleared before LoadXml, so no external resources are fetched while the
      // text is parsed.
      document.XmlResolver = null;
      document.LoadXml(fileContents);
      // GetElementsByTagName searches the whole document, so this demands exactly one
      // troubleshooter element at any depth, and zero or several throw.
      XmlNodeList list = document.GetElementsByTagName("troubleshooter");
      if (list.Count != 1)
      {
        throw new ApplicationException("troubleshooter tag was not the base tag in " + filePath);
      }
      return list[0];
    }

    #endregion

    #region Read Name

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
        throw new ApplicationException("Troubleshooter must have a name.");
      }
    }

    #endregion

    #region Read Start Node

    private string startNode_;
    public string StartNode
    {
      get { return startNode_; }
    }

    private void ReadStartNode(XmlNode description)
    {
      foreach (XmlNode node in description.ChildNodes)
      {
        // A start-node child without a name attribute is skipped, and if several have one, the
        // last in document order wins.
        if (node.Name == "start-node" && node.Attributes["name"] != null)
        {
          startNode_ = node.Attributes["name"].Value;
        }
      }

      if (startNode_ == null)
      {
        throw new ApplicationException("Troubleshooters must define a starting node with the start-node tag. Use the name attribute to define the starting node.");
      }
    }

    #endregion

    #region Read Nodes

    public List<Node> Nodes
    {
      get { return nodes_; }
    }

    private void ReadNodes(XmlNode description)
    {
      foreach (XmlNode node in description.ChildNodes)
      {
        if (node.Name == "node")
        {
          // Each Node constructor can throw, which aborts the whole Reader; duplicate node names
          // are not rejected here.
          nodes_.Add(new Node(node));
        }
      }
    }

    #endregion

    #endregion
  }
}
