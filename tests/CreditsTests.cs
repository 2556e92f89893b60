/*
 * Builds a credits scene from bare objects and lets the roll run to its last title. It checks the
 * order of the traced text lines, and that nothing more is shown afterwards, then steers the two
 * buttons with the keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CreditsTests : GameTest
{
	[Fact]
	public void TheRollShowsEveryEntryToTheLastThenStopsAndMainMenuLoadsTheTitle()
	{
		Host.RegisterScene("menu_credits", () =>
		{
			Scenes.Common();
			new GameObject("Camera", typeof(CreditController), typeof(CreditsMenuController), typeof(CreditsMenu));
			Scenes.Ui("CreditTitle", "CreditText", "Btn_MoreInfo", "Btn_MainMenu");
			Scenes.Ui("StatusText").AddComponent<StatusCheck>().isCreditScene = true;
		});
		Host.LoadScene("menu_credits");
		Assert.True(Host.StepUntil(() => trace.Contains("text CreditTitle: Calbelor Studios"), 6000));
		Assert.True(trace.IndexOf("text CreditTitle: Written & Developed by") < trace.IndexOf("text CreditText: Sam K. Rivers"));
		Assert.True(trace.IndexOf("text CreditTitle: Thank you for playing!") < trace.IndexOf("text CreditTitle: Calbelor Studios"));
		// The trace count at the last title is kept so the 600 steps after it can prove no further
		// line was written.
		int shown = trace.Count;
		Host.Step(600);
		Assert.Equal(shown, trace.Count);
		Assert.True(Find("CreditTitle").GetComponent<Text>().color.a <= 0f);

		// Down then up leaves More Info selected, shown by its sprite; one more down reaches Main
		// Menu.
		Tap("Vertical", -1);
		Tap("Vertical", 1);
		Assert.Equal("gui/button_click", Find("Btn_MoreInfo").GetComponent<Image>().sprite.name);
		Tap("Vertical", -1);
		Tap("Submit");
		Assert.Equal("menu_main", Host.SceneName);
	}
}
