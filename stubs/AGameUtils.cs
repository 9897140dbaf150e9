// Replacement for the maker's utility calls: opens the more-apps page and a feedback mail through
// Application.OpenURL, at placeholder addresses like the menu's privacy link.
using UnityEngine;

public static class AGameUtils
{
	public static void moreAppsLink()
	{
		Application.OpenURL("http://moreapps.example/");
	}

	public static void SendFeedbackMail()
	{
		Application.OpenURL("mailto:feedback@feedback.example?subject=Feedback");
	}
}
