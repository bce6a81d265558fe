/*
 * Holds a display string with its font size, optionally paired with an English string and its own
 * font size.
 */
using System;
using UnityEngine;

public struct _stStringValue
{
    public string String;

    public int FontSize;

    public string EngString;

    public int EngFontSize;

    /// <summary>
    /// With this constructor the English fields are an empty string and size 0.
    /// </summary>
    public _stStringValue(string s_, int size_)
    {
        this.String = s_;
        this.FontSize = size_;
        this.EngString = string.Empty;
        this.EngFontSize = 0;
    }

    public _stStringValue(string s_, string eng_s, int size_, int eng_size_)
    {
        this.String = s_;
        this.FontSize = size_;
        this.EngString = eng_s;
        this.EngFontSize = eng_size_;
    }
}
