/*
 * Turns tagged help text into a vertical list of UI widgets. ActivateCore stores the HelpEntry,
 * clears the container and takes the text from GetLocalization. FindHelpInfoMatches splits that
 * text at header, break, image and link tags into HelpInfoItem records in text order, and
 * DefineType maps each tag match back to its HelpInfoType. ActivateCore then clones the matching
 * prefab under the items container for each Text, Header or Image record.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class HelpInfoTab : AnItemsTab {
        [Header("Prefabs"), SerializeField]
        private Text _headerPrefab;
        [SerializeField]
        private Text _textPrefab;
        [SerializeField]
        private Image _imagePrefab;
        
        /// <summary>
        /// Set in ActivateCore by an as-cast, so it is null when the activation data is not a
        /// HelpEntry. Both bindable properties read it.
        /// </summary>
        private HelpEntry _entry;
        private List<HelpInfoItem> _helpInfoItems;
        
        /// <summary>
        /// Each tag pattern uses a lazy capture, so it stops at the first closing mark, and
        /// Singleline lets a capture span line breaks. Group 1 holds the header text, the sprite
        /// key or the link target.
        /// </summary>
        private static readonly Regex RHeader1 = new Regex(@"<h1>(.+?)</h1>", RegexOptions.Singleline);
        private static readonly Regex RImage = new Regex(@"<img=(.+?)/>", RegexOptions.Singleline);
        private static readonly Regex RLink = new Regex(@"<link=(.+?)/>", RegexOptions.Singleline);
        /// <summary>
        /// A break tag has no capture. It only splits the text around it into separate Text items.
        /// </summary>
        private static readonly Regex RBreak = new Regex(@"<br/>", RegexOptions.Singleline);
        
        [Binding.Bindable]
        public string HeaderText { get { return _entry.Item;} }
        
        [Binding.Bindable]
        public string SomeText { get { return _entry.Parent + _entry.Item;} }
        
        public void Open(HelpEntry entry)
        {
            OpenWindow(entry);
        }
        
        protected override void ActivateCore(object data)
        {
            _entry = data as HelpEntry;
            // The container and the scroll position are reset before building, so widgets from a
            // previously shown entry do not remain.
            ClearContainer(_itemsContainer);
            ResetScrollPosition(true);

            _helpInfoItems = FindHelpInfoMatches(GetLocalization(_entry));
            
            foreach (HelpInfoItem o in _helpInfoItems)
            {
                switch (o.infoType)
                {
                    case HelpInfoType.Text:
                        // Each widget is a clone of its prefab parented to the container, so
                        // widgets appear in list order. SetActive(true) makes the clone visible
                        // even if the prefab is stored inactive.
                        Text textItem = Instantiate(_textPrefab, _itemsContainer);
                        textItem.text = o.value;
                        textItem.gameObject.SetActive(true);
                        break;
                    case HelpInfoType.Header:
                        Text headerItem = Instantiate(_headerPrefab, _itemsContainer);
                        headerItem.text = o.value;
                        headerItem.gameObject.SetActive(true);
                        break;
                    case HelpInfoType.Image:
                        Image imageItem = Instantiate(_imagePrefab, _itemsContainer);
                        // For images, the item value is the sprite key captured from the tag, and
                        // it is looked up through the resource provider.
                        imageItem.Set(Game.ResourceProvider.GetSprite(o.value));
                        imageItem.gameObject.SetActive(true);
                        break;
                }
            }
        }
            
        private string GetLocalization(HelpEntry entry)
        {  
            string text = "\r\n" +
                "<h1>PEW-PEW</h1>\r\n" +
                "asdasdas asdas Lasdf ASDF RT QEWrfdkj qjewfk qkjwbf kj qwefk bkqj ekj qkjeqkwje kjqke jkqj kjewk jqkjek jk kqjewj kwe\r\n" +
                "<br/>\r\n" +
                "asdasdas asdas Lasdf ASDF RT QEWrfdkj qjewfk qkjwbf kj qwefk bkqj ekj qkjeqkwje kjqke jkqj kjewk jqkjek jk kqjewj kwe\r\n" +
                "<img=0_hero/>\r\n" +
                "<img=1_hero/>\r\n" +
                "<h1>PEW-PEW-pew</h1>\r\n" +
                "asdasdas asdas Lasdf ASDF RT QEWrfdkj qjewfk qkjwbf kj qwefk bkqj ekj qkjeqkwje kjqke jkqj kjewk jqkjek jk kqjewj kwe asdasdas \r\n" +
                "asdas Lasdf ASDF RT QEWrfdkj qjewfk qkjwbf kj qwefk bkqj ekj qkjeqkwje kjqke jkqj kjewk jqkjek jk kqjewj kwe\r\n" +
                "asdasdas asdas Lasdf ASDF RT QEWrfdkj qjewfk qkjwbf kj qwefk bkqj ekj qkjeqkwje kjqke jkqj kjewk jqkjek jk kqjewj kwe\r\n" +
                "<img=2_hero/>\r\n" +
                "asdasdas asdas Lasdf ASDF RT QEWrfdkj qjewfk qkjwbf kj qwefk bkqj ekj qkjeqkwje kjqke jkqj kjewk jqkjek jk kqjewj kwe\r\n";
            // Only line feeds are removed, and the carriage returns stay in the string that is
            // parsed.
            return text.Replace("\n", string.Empty);
        }

        /// <summary>
        /// Returns the segments of s in order. Plain text between tags becomes Text items, and each
        /// tag except a break becomes an item of its own type. For example,
        /// "ab&lt;h1&gt;T&lt;/h1&gt;cd&lt;br/&gt;ef" gives Text "ab" at 0, Header "T" at 2, Text
        /// "cd" at 12 and Text "ef" at 19. The break at 14 only ends the "cd" segment. Segments
        /// that are only whitespace are dropped, and an empty string yields an empty list.
        /// </summary>
        private List<HelpInfoItem> FindHelpInfoMatches(string s)
        {
            List<HelpInfoItem> items = new List<HelpInfoItem>();
            List<Match> matches = new List<Match>();
            
            foreach (Match match in RHeader1.Matches(s))
            {
                matches.Add(match);
            }
            foreach (Match match2 in RBreak.Matches(s))
            {
                matches.Add(match2);
            }
            foreach (Match match3 in RImage.Matches(s))
            {
                matches.Add(match3);
            }
            foreach (Match match in RLink.Matches(s))
            {
                matches.Add(match);
            }
            // Matches from the four patterns are collected one pattern at a time, so this sort by
            // position restores document order for the walk below.
            matches = matches.OrderBy(m => m.Index).ToList();
            // Marks the end of the previous tag, which is where the pending text segment starts.
            int lastIndex = 0;
            foreach (Match match in matches)
            {
                string valueAsText = s.Substring(lastIndex, match.Index - lastIndex);
                if (valueAsText.Trim().Length > 0)
                {
                    items.Add(new HelpInfoItem(HelpInfoType.Text, valueAsText, lastIndex));
                }

                // Break tags produce no item here, but they still advance lastIndex below, so they
                // split the text.
                if (!RBreak.IsMatch(match.Value))
                {
                    // The item keeps the tag's captured group and the position where the tag
                    // starts.
                    items.Add(new HelpInfoItem(DefineType(match), match.Groups[1].Value, match.Index));
                }
                lastIndex = match.Index + match.Length;
            }

            string lastWord = s.Substring(lastIndex);
            if (lastWord.Trim().Length > 0)
            {
                items.Add(new HelpInfoItem(HelpInfoType.Text, lastWord, lastIndex));
            }
            // Items are already produced in ascending index order, and this stable sort keeps that
            // order.
            return items.OrderBy(m => m.index).ToList();
        }

        /// <summary>
        /// Tests the matched tag against each pattern in turn, so a later match overrides an
        /// earlier one. A value that matches none of them stays Text.
        /// </summary>
        private HelpInfoType DefineType(Match match)
        {
            HelpInfoType type = HelpInfoType.Text;
            if (RHeader1.IsMatch(match.Value))
            {
                type = HelpInfoType.Header;
            }
            
            if (RImage.IsMatch(match.Value))
            {
                type = HelpInfoType.Image;
            }
            
            if (RLink.IsMatch(match.Value))
            {
                type = HelpInfoType.Link;
            }

            return type;
        }

    }
}
