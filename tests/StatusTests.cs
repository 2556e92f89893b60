/*
 * Runs the title's status check against a local StatusServer reached through http_proxy, and
 * returns the status text after More Info is chosen with the keys. Opened links are read from
 * Application.openedURLs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>StatusCheck on the title, asking the replacement of the status server through http_proxy.</summary>
public class StatusTests : GameTest
{
	private string TitleStatus(string reply)
	{
		// Port 0 lets the server take a free port, read back from server.Port; disposal stops it
		// when the helper returns.
		using (StatusServer server = new StatusServer(0, reply))
		{
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
			Host.LoadScene("menu_main");
			Host.StepUntil(() => Find("StatusText").GetComponent<Text>().text != string.Empty, 30);
			Tap("Horizontal", -1);
			Tap("Submit");
			return Find("StatusText").GetComponent<Text>().text;
		}
	}

	[Fact]
	public void AReplyWithALinkShowsItsNoticeAndMoreInfoOpensTheLink()
	{
		Assert.Equal(Messages_General.STATUS_KICKSTARTER.GetText(0), TitleStatus("1,https://example.org/campaign\n"));
		Assert.Equal("https://example.org/campaign", Application.openedURLs[0]);
	}

	[Fact]
	public void ALinkThatIsNotHttpKeepsTheDefaultLink()
	{
		// A link that is not http is ignored, so More Info opens the default link.
		Assert.Equal(Messages_General.STATUS_COMPLETE.GetText(0), TitleStatus("2,x,y,ftp://bad"));
		Assert.Equal("http://statushost.example", Application.openedURLs[0]);
	}
}
