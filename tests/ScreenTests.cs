/*
 * Drives the fade, slide, colour and light coroutines of single UI and light objects frame by
 * frame with Host.Step, and checks alpha, position, colour and intensity at chosen frames. Then
 * chains a coroutine with a callback, so a test can tell when an awaited routine has finished.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void AFadeOutQueuedDuringAFadeInRunsAfterItLandsAndIsFadingDrops()
	{
		ScreenBackground box = Scenes.Ui("MESSAGE_MENU").GetComponent<ScreenBackground>();
		Host.Step();
		box.FadeIn(0.25f);
		// FadeOut is called while FadeIn still runs; it starts only after the fade in has reached
		// alpha 1.
		box.FadeOut(0.5f);
		Host.Step(4);
		Assert.Equal(1f, box.GetComponent<Image>().color.a);
		Assert.True(box.isFading);
		Host.Step(4);
		Assert.Equal(0f, box.GetComponent<Image>().color.a);
		// isFading stays true for one step after alpha reaches 0.
		Host.Step();
		Assert.False(box.isFading);
	}

	[Fact]
	public void FinishFadeLandsAtOnce()
	{
		ScreenBackground box = Scenes.Ui("ITEM_MENU").GetComponent<ScreenBackground>();
		Host.Step();
		box.FadeIn(0.01f);
		Host.Step();
		// FinishFade sets the end alpha at once; isFading drops only at the next step.
		box.FinishFade();
		Assert.Equal(1f, box.GetComponent<Image>().color.a);
		Host.Step();
		Assert.False(box.isFading);
	}

	[Fact]
	public void AGainedItemSlidesInFromTheMiddleToItsPlace()
	{
		ScreenBackground icon = Scenes.Ui("Item_1").GetComponent<ScreenBackground>();
		icon.transform.localPosition = new Vector3(-300, 200, 0);
		Host.Step();
		icon.FadeInFromMiddle(0.1f);
		// The icon jumps to the centre, then slides back: after 3 steps it is halfway, (-300, 200)
		// × 0.5 = (-150, 100).
		Assert.Equal(new Vector3(0, 0, 0), icon.transform.localPosition);
		Host.Step(3);
		Assert.Equal(new Vector3(-150, 100, 0), icon.transform.localPosition);
		Host.Step(10);
		Assert.Equal(new Vector3(-300, 200, 0), icon.transform.localPosition);
		Assert.Equal(1f, icon.GetComponent<Image>().color.a);
	}

	[Fact]
	public void AFaderFadeCalledAsAStatementActsAndAWaitedOneEnds()
	{
		Scenes.Common();
		ScreenFader fader = Find("ScreenFader").GetComponent<ScreenFader>();
		Host.Step();
		// Called as a plain statement, with no yield or StartCoroutine, FadeToBlack still sets
		// alpha 1 at once.
		fader.FadeToBlack(0);
		Assert.Equal(1f, fader.GetComponent<Image>().color.a);
		Coroutine clear = fader.StartCoroutine(fader.FadeToClear(0));
		Assert.True(Host.StepUntil(() => !fader.isFading, 5));
		Assert.Equal(0f, fader.GetComponent<Image>().color.a);
	}

	[Fact]
	public void TheEncounterOverlayTurnsBlackAndEnds()
	{
		ScreenColor overlay = new GameObject("ScreenColor", typeof(Image), typeof(ScreenColor)).GetComponent<ScreenColor>();
		overlay.ChangeColor(new Color(1f, 0f, 0f, 0.5f));
		bool ended = false;
		// Then raises the flag only after FadeToBlack has run out, so the wait covers the whole
		// routine.
		overlay.StartCoroutine(Then(overlay.FadeToBlack(), () => ended = true));
		Assert.True(Host.StepUntil(() => ended, 60));
		Assert.Equal(new Color(0, 0, 0, 1), overlay.GetComponent<Image>().color);
	}

	[Fact]
	public void ALampPulsesBetweenItsValuesUntilTurnedOffAndAFlashDiesAway()
	{
		LightFlash lamp = new GameObject("Lamp1Light1", typeof(Light), typeof(LightFlash)).GetComponent<LightFlash>();
		lamp.TurnOnLight(10, 7, 1);
		Host.Step(3);
		// Intensity moves from 10 down to 7 and back to 10, three steps each way.
		Assert.Equal(7f, lamp.GetComponent<Light>().intensity);
		Host.Step(3);
		Assert.Equal(10f, lamp.GetComponent<Light>().intensity);
		lamp.TurnOffLight();
		Assert.False(lamp.GetComponent<Light>().enabled);
		lamp.FlashLight();
		Assert.True(lamp.GetComponent<Light>().enabled);
		// A flash is off again within 20 steps.
		Host.Step(20);
		Assert.False(lamp.GetComponent<Light>().enabled);
	}

	private static IEnumerator Then(IEnumerator routine, System.Action after)
	{
		// Yielding the inner enumerator makes Unity run it to its end before resuming here.
		yield return routine;
		after();
	}
}
