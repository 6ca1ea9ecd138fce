/*
 * Rewrites coordinate markup in a text string into underlined, coloured "X:.., Y:.." text. It
 * remembers where each rewritten piece sits, so a later click index can be mapped back to a
 * kingdom location. Parse must run before CheckForClick, because Parse rebuilds the list of
 * clickable ranges on each call and CheckForClick only searches that list. The colour comes from
 * the owning TextEx, and clicks are reported through its OnClickEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;

public class Coordinates
{
    #region Data

    private TextEx _text;
    /// <summary>
    /// Replaced by each Parse call; holds the start index and length of every replacement in the
    /// returned string.
    /// </summary>
    private List<SubstringInfo> substrings = new List<SubstringInfo>();
    #endregion

    public Coordinates(TextEx text)
    {
        _text = text;
    }
    #region RegPatterns

    /// <summary>
    /// Matches x:y pairs whose parts may carry a decimal point or a trailing percent sign.
    /// </summary>
    private static readonly Regex RLocation = new Regex(@"(\d*\.?\d+%?):(\d*\.?\d+%?)", RegexOptions.Compiled);
    private static readonly Regex RLocationOld = new Regex(@"<loc K=(\d*\.?\d+%?) X=(\d*\.?\d+%?) Y=(\d*\.?\d+%?)/>", RegexOptions.Compiled);

    #endregion
    public string Parse(string inputString)
    {
        substrings = new List<SubstringInfo>();

        // Old <loc K=.. X=.. Y=../> tags are first turned into plain X:Y, so the second pass
        // formats both forms; the K value is dropped.
        foreach (Match match in RLocationOld.Matches(inputString))
        {
            inputString = inputString.Replace(match.Groups[0].Value, String.Format("{0}:{1}", match.Groups[2], match.Groups[3]));
        }
        var offset = 0;
        foreach (Match match in RLocation.Matches(inputString))
        {
            int parseX, parseY;
            // Only whole numbers become links: a match such as 1.5:20 or 10%:20 fails int.TryParse
            // and is left as it was.
            if (!int.TryParse(match.Groups[1].Value, out parseX) || !int.TryParse(match.Groups[2].Value, out parseY))
                continue;

            var hex = _text.CoordinateColor.ToRGBHex();
            var replacement =
                String.Format(
                    "<u><color={0}>X:{1}, Y:{2}</color></u>",
                    hex,
                    match.Groups[1],
                    match.Groups[2]);
            
            // match.Index refers to the string before earlier replacements, so offset shifts it by
            // how much those replacements lengthened the text.
            inputString = inputString.Remove(match.Index + offset, match.Length);

            inputString = inputString.Insert(match.Index + offset, replacement);

            substrings.Add(new SubstringInfo
            {
                substringType = SubstringType.Location,
                color = Color.white,
                index = match.Index + offset,
                ContentLength = replacement.Length,
                original = match.Value,
                substringObject = new KingdomLocation { X = parseX, Y = parseY }
            });

            // E.g. replacing "12:34" (5 characters) with a 40-character tag string moves every
            // later match 35 characters to the right.
            offset += replacement.Length - match.Groups[0].Length;
        }
        return inputString;
    }
    public bool CheckForClick(int index)
    {
        // Finds the first recorded range containing index; an index equal to start plus length
        // falls outside.
        var clicked = substrings.Find(s => Enumerable.Range(s.index, s.ContentLength).Contains(index));
        // Returns false when nothing was hit or no handler is set, so the caller can treat the
        // click normally.
        if (_text.OnClickEvent != null && clicked != null)
        {
            _text.OnClickEvent.Invoke(clicked.substringObject);
            return true;
        }
        return false;
    }
}
