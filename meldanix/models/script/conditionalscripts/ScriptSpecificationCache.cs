using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace meldanix.models.script.conditionalscripts
{
	/// <summary>
	/// The script specifications of scripts\specifications.xml beside the program, read once. A
	/// ScriptSpecification element (key, name, icon, showCheckAll, and capabilities for the devices
	/// it is offered for) holds ScriptGroups (type, name) of ScriptContainers (name, checked,
	/// global, lockToDevice, timeBased, windowed) and of groups. A container's script is a script
	/// file of the scripts folder (file) or a Script element inside it; the engine picks its tests
	/// from the machine as it is when the specification is asked for. Names are localization keys
	/// or plain text.
	/// </summary>
	public class ScriptSpecificationCache
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(ScriptSpecificationCache) );
		private static readonly ScriptSpecificationCache instance_ = new ScriptSpecificationCache();

		private readonly string folder_ = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "scripts" );
		private List<XmlElement> specifications_;

		private ScriptSpecificationCache()
		{
		}

		public static ScriptSpecificationCache Instance
		{
			get { return instance_; }
		}

		/// <summary>The specification with the key; null when there is none.</summary>
		public ScriptSpecification GetSpecificationByKey( string key )
		{
			foreach ( XmlElement element in Specifications )
			{
				if ( element.GetAttribute( "key" ) == key )
				{
					return Build( element );
				}
			}
			return null;
		}

		/// <summary>The first specification offered for one of the device's capabilities; null when there is none.</summary>
		public ScriptSpecification GetSpecificationByDevice( Device device )
		{
			foreach ( XmlElement element in Specifications )
			{
				string capabilities = element.GetAttribute( "capabilities" );
				if ( capabilities.Length > 0 && device.capabilities().isCapable( new DeviceCapability( capabilities ) ) )
				{
					return Build( element );
				}
			}
			return null;
		}

		private List<XmlElement> Specifications
		{
			get
			{
				lock ( this )
				{
					if ( specifications_ == null )
					{
						specifications_ = new List<XmlElement>();
						string file = Path.Combine( folder_, "specifications.xml" );
						if ( File.Exists( file ) )
						{
							XmlDocument document = new XmlDocument { XmlResolver = null };
							document.Load( file );
							foreach ( XmlElement element in document.DocumentElement.SelectNodes( "ScriptSpecification" ) )
							{
								specifications_.Add( element );
							}
						}
						else
						{
							LOG.Error( "No script specifications: " + file + " is missing" );
						}
					}
					return specifications_;
				}
			}
		}

		private ScriptSpecification Build( XmlElement element )
		{
			string icon = element.GetAttribute( "icon" );
			return new ScriptSpecification( element.GetAttribute( "key" ), Text( element.GetAttribute( "name" ) ),
				icon.Length > 0 ? icon : null, Flag( element, "showCheckAll" ), Children( element ) );
		}

		private List<IScriptSpecificationElement> Children( XmlElement parent )
		{
			List<IScriptSpecificationElement> children = new List<IScriptSpecificationElement>();
			foreach ( XmlNode node in parent.ChildNodes )
			{
				XmlElement element = node as XmlElement;
				if ( element == null )
				{
					continue;
				}
				if ( element.Name == "ScriptGroup" )
				{
					ScriptGroup.ScriptGroupType type = (ScriptGroup.ScriptGroupType)Enum.Parse( typeof(ScriptGroup.ScriptGroupType), element.GetAttribute( "type" ), true );
					children.Add( new ScriptGroup( Text( element.GetAttribute( "name" ) ), type, Children( element ) ) );
				}
				else if ( element.Name == "ScriptContainer" )
				{
					children.Add( new ScriptContainer( Text( element.GetAttribute( "name" ) ), LoadScript( element ), Flag( element, "checked" ),
						Flag( element, "global" ), Flag( element, "lockToDevice" ), Flag( element, "timeBased" ), Flag( element, "windowed" ) ) );
				}
			}
			return children;
		}

		private Script LoadScript( XmlElement container )
		{
			Script script = new Script();
			XmlElement inline = container.SelectSingleNode( "Script" ) as XmlElement;
			if ( inline != null )
			{
				script.loadFromString( inline.OuterXml );
			}
			else
			{
				script.loadFromFile( Path.Combine( folder_, container.GetAttribute( "file" ) ) );
			}
			script.setDescription( Text( script.description() ) );
			return script;
		}

		private static bool Flag( XmlElement element, string name )
		{
			return element.GetAttribute( name ) == "true";
		}

		/// <summary>The localized text of a key; the text itself when it is no key.</summary>
		private static string Text( string keyOrText )
		{
			string text = MeldanixLocalization.GetString( keyOrText );
			return text.StartsWith( MeldanixLocalization.MISSING_STRING ) ? keyOrText : text;
		}
	}
}
