using UnityEngine;

/// <summary>
/// The store page and the feedback mail; their addresses are settings.
/// </summary>
public class AGameUtils {

	public static string moreAppsUrl = "market://search?q=pub:Developer";
	public static string feedbackMail = "feedback@example.com";

	public static void moreAppsLink() {
		Application.OpenURL(moreAppsUrl);
	}
	public static void SendFeedbackMail() {
		Application.OpenURL("mailto:" + feedbackMail + "?subject=Feedback");
	}
}
