/*
 * Reports whether the machine the code runs on is a desktop.
 */
namespace PelviMex.SystemInformation {
	public interface IMachine {
		bool IsDesktop();
	}
}
