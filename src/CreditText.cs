/*
 * Record of one credits entry: a title, its text, a font size and a scroll speed, all set in the
 * constructor and exposed through getters, with no checks on the size or speed values.
 */
using UnityEngine;

public class CreditText
{
    string creditTitle;
    string creditText;
    //small = 20, big = 30
    int textSize;
    float creditSpeed;//0 is fastest, higher number is slower

    public CreditText(string creditTitle, string creditText, int textSize, float creditSpeed)
    {
        this.creditTitle = creditTitle;
        this.creditText = creditText;
        this.textSize = textSize;
        this.creditSpeed = creditSpeed;
    }
    public string GetText()
    {
        return creditText;
    }
    public string GetTitle()
    {
        return creditTitle;
    }
    public int GetSize()
    {
        return textSize;
    }
    public float GetSpeed()
    {
        return creditSpeed;
    }
}
