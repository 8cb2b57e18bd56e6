using System.Collections.Generic;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	/// <summary>
	/// A program known by the pattern its Start Menu entry matches.
	/// </summary>
	public interface IStartMenuLinkDefinition
	{
		string StartMenuLinkRegex { get; }
	}

	/// <summary>
	/// An add-on that holds a list of such programs (the supported firewalls...).
	/// </summary>
	public interface IStartMenuLinkDefinitions
	{
		IEnumerable<IStartMenuLinkDefinition> StartMenuLinkDefinitions();
	}
}
