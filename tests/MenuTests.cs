/*
 * Checks the main menu and mode selection scenes through the command runner. It compares the exact
 * ad, sound, url, billing and level lines that each button or back key prints. It also checks
 * which buttons the exit dialog turns off, and how the remove-ads preference and Billing.paid
 * change what shows. Each test begins on the main menu that GameTest's constructor loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Buttons that the exit dialog turns off while open and back on when closed.
	/// </summary>
	static readonly string[] menuButtons = { "PlayButton", "FeedBack Button", "MoreApps Button", "removeAds", "restore" };

	static void AssertButtons(bool interactable)
	{
		foreach (string name in menuButtons)
			Assert.Equal(interactable, Find<Button>(name).interactable);
	}

	[Fact]
	public void OpeningSetsUpAdsAndStretchesTheBackground()
	{
		// Printed holds everything since startup: loading the menu sets up the bottom banner and
		// loads both interstitials.
		Assert.Equal("level Mainmenu2\nad initBanner banner BOTTOM_LEFT\nad loadAd interstitialOnStart\nad loadAd interstitialOnGpEnd\n", Printed);
		Assert.Contains("background active pos (0.00, 0.00, 5.00) scale (2.13, 2.00, 1.00)", Show("background"));
	}

	[Fact]
	public void RemoveAdsPreferenceSkipsAdsAndHidesTheButton()
	{
		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
		// With the preference set, neither the menus, the back key nor the exit dialog print any
		// ad line.
		string output = Do("click PlayButton", "click backButton", "key Escape");
		Assert.True(Find("exitDialog").activeSelf);
		output += Do("click exitDialogNoButton");
		Assert.DoesNotContain("ad ", output);
		Assert.False(Find("removeAds").activeSelf || Find("exitDialog").activeSelf);
	}

	[Fact]
	public void PlayLoadsModeSelection()
	{
		Assert.Equal("sound clickSound\nlevel Mode Selection\n", Do("click PlayButton"));
	}

	[Fact]
	public void MoreAppsAndFeedbackOpenTheStoreAndAMail()
	{
		Assert.Equal("sound clickSound\nurl " + AGameUtils.moreAppsUrl + "\n", Do("click MoreApps Button"));
		Assert.Equal("sound clickSound\nurl mailto:" + AGameUtils.feedbackMail + "?subject=Feedback\n", Do("click FeedBack Button"));
		Find<MainMenuScript>("MainMenu").SendFeedbackMail();
	}

	[Fact]
	public void BackKeyOpensTheExitDialogWithTheButtonsOff()
	{
		Assert.Contains("ad showAd interstitialOnStart", Do("key Escape"));
		AssertButtons(false);
		Assert.True(Find("exitDialog").activeSelf);
		// A click on the disabled Play button prints nothing.
		Assert.Equal("", Do("click PlayButton"));
		Do("click exitDialogNoButton");
		Assert.False(Find("exitDialog").activeSelf);
		AssertButtons(true);
		Do("key Escape");
		// EndsWith is used because the yes button plays its click sound and quits as its last two
		// lines.
		Assert.EndsWith("sound clickSound\nquit\n", Do("click exitDialogYesButton"));
		AssertButtons(true);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RemoveAdsAndRestoreAnswerUnpaidSoAdsStay()
	{
		// With Billing.paid false, purchase and restore are both answered unpaid, so the
		// preference stays 0. A paid restore sets it to 1 and hides the button.
		Assert.Equal("sound clickSound\nbilling purchase RemoveAds unpaid\nsound clickSound\nbilling restore RemoveAds unpaid\n", Do("click removeAds", "click restore", "wait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		Assert.True(Find("removeAds").activeSelf);
		Billing.paid = true;
		Do("click restore");
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		Assert.False(Find("removeAds").activeSelf);
	}

	[Fact]
	public void ButtonsAudioPlaysOnTheMainCameraInBothMenus()
	{
		AudioClip clip = new AudioClip { name = "clip" };
		Find<MainMenuScript>("MainMenu").ButtonsAudio(clip);
		Do("click PlayButton");
		Find<ModeSelectionScript>("ModeSelection").ButtonsAudio(clip);
		// Each menu's ButtonsAudio plays the given clip, printed by its name, alongside the normal
		// click sound.
		Assert.EndsWith("sound clip\nsound clickSound\nlevel Mode Selection\nsound clip\n", Printed);
	}

	[Fact]
	public void CareerSetsLevelOneAndLoadsLevelSelection()
	{
		Do("click PlayButton");
		// Career stores Level 1 and shows the start interstitial before loading Level Selection.
		Assert.Equal("sound clickSound\nad showAd interstitialOnStart\nlevel Level Selection\n(scene Level Selection is not part of this code: it loads empty)\n", Do("click carrerButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void FreeDriveShowsLoadingAndLoadsGamePlay()
	{
		// A stored level of 5 must be reset to 0 by free drive. The Loading image shows at once,
		// and GamePlay loads within 0.1 seconds.
		PlayerPrefs.SetInt("Level", 5);
		Do("click PlayButton");
		Find<ModeSelectionScript>("ModeSelection").FreeDriveButton();
		Assert.True(Find<Image>("Loading").enabled);
		Assert.Contains("level GamePlay", Do("wait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void BackButtonAndBackKeyReturnToTheMenu()
	{
		Do("click PlayButton");
		Assert.Contains("level Mainmenu2", Do("click backButton"));
		Do("click PlayButton");
		// In mode selection the back key returns to the menu without opening the exit dialog.
		Assert.Contains("level Mainmenu2", Do("key Escape"));
		Assert.False(Find("exitDialog").activeSelf);
	}
}
