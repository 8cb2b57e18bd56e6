/*
 * Text styles a span can carry; this is not a flags enum, so each span holds exactly one style.
 */
namespace PelviMex.AddOn {
	public enum FontStyle {
		Regular,
		Bold,
		Italic,
		Underline
	}
}
