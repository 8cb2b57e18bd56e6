/*
 * Whether a navigation link is presented as a plain link or as a button.
 */
namespace PelviMex.AddOn {
	public enum NavigationLinkStyle {
		Link,
		Button
	}
}
