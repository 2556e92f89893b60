/*
 * Holds one dialogue line: per-language text, a portrait key and a speaker id, fixed at
 * construction.
 */
using UnityEngine;

public class MessageText
{
	private string[] messageTexts;
	private int messageSpeaker;
	private string messagePortrait;
	
	public MessageText(string[] messageTexts, string messagePortrait, int messageSpeaker)
	{
		this.messageTexts = messageTexts;
		this.messagePortrait = messagePortrait;
		this.messageSpeaker = messageSpeaker;
	}
	public string GetPortrait()
	{
		return messagePortrait;
	}
	public int GetSpeaker()
	{
		return messageSpeaker;
	}
	/// <summary>
	/// langID indexes the array directly; the message tables here pass two strings, so only 0 and 1
	/// are valid.
	/// </summary>
	public string GetText(int langID)
	{
		return messageTexts[langID];
	}
}
