/*
 * Turns the support messages from MessageCollectionStorage into a JavaScript array literal of
 * objects with title, name, image, background, date and isNew fields, and finds a message's click
 * action by name. The helpers append to one shared StringBuilder and return it, each value passing
 * through EvalableJavaScriptString.
 */
using System.Text;
using System.Collections.Generic;

using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.external;
using meldanix.helpers.externalinterfaces;

using PelviMex.Actions;
using PelviMex.Common;
using PelviMex.DataStore;

namespace meldanix.models.scriptlet.customproperties
{
	public class MessageSummary
	{
		/// <summary>
		/// Returns "[]" when the store is missing; onReload goes to GetAllSupportMessages, and a
		/// comma goes before every object except the first.
		/// </summary>
		public static string SupportMessageSummary( ExecuteOperationDelegate onReload )
		{
			var storage = MessageCollectionStorage.Get;
			if( null == storage ) return "[]";

			List< ISummarizableMessage > messages = storage.GetAllSupportMessages( onReload );
			var code = new StringBuilder( "[" );
			foreach( var message in messages )
			{
				if( code.Length > 1 ) code.Append( ",");
				code = MessageData(message, code );
			}
			code.Append( "]" );
			return code.ToString();
		}

		/// <summary>
		/// A message whose Name matches wins; otherwise the CUI setting
		/// "MessageSummary.custommessage.url.&lt;name&gt;" is used unless it is empty or starts
		/// with "Missing String", and null means neither exists.
		/// </summary>
		internal static IAction GetPagenavActionForMessage( string messageName )
		{
			var messages = MessageCollectionStorage.Get.GetAllSupportMessages( null );
			foreach( var message in messages )
			{
				if( message.Name == messageName )
				{
					return message.ClickAction;
				}
			}

			var actionString = UtilityFunctions.GetCuiSettingString("MessageSummary.custommessage.url." + messageName );
			if( !string.IsNullOrEmpty(actionString) && !actionString.StartsWith("Missing String") )
			{
				return ActionFactoryManager.Get.CreateExecuteScriptletUrl(actionString);
			}
			return null;
		}

		static private StringBuilder MessageData( ISummarizableMessage ism, StringBuilder code )
		{
			code.Append( "{" );
			code = MessageAttribute( "title", ism.Title, code );
			code = MessageAttribute( "name", ism.Name, code );
			// Backslashes become forward slashes and ".png" is appended, so "icons\\warn" becomes
			// "Images/icons/warn.png".
			code = MessageAttribute( "image", "Images/" + ism.SummaryOverlayImage.Replace( "\\", "/" ) + ".png", code );
			code = MessageAttribute( "background", "Images/" + ism.SummaryBackgroundImage.Replace( "\\", "/" ) + ".png", code );
			code = MessageAttribute( "date", UtilityFunctions.IsoDateString( ism.ReceivedDate ), code );
			code = MessageAttribute( "isNew", ism.IsNew.ToString().ToLower(), code );
			code.Append( "}" );
			return code;
		}

		static private StringBuilder MessageAttribute( string name, string rawValue, StringBuilder code )
		{
			// No comma right after the opening brace, so only the first attribute of each object
			// is left without one.
			if( code[code.Length - 1] != '{' ) code.Append( "," );
			code.Append( name );
			code.Append( ":" );
			code.Append( UtilityFunctions.EvalableJavaScriptString( rawValue ) );
			return code;
		}
	}
}
