/*
 * Helpers for the chat view: checking and tidying raw message text, finding the code for the chat
 * translation language, and keeping up the list of containers the view shows. In that list,
 * day-separator lines sit between messages from different days. AddNewMessage appends at the end
 * of the list, while AddHistoryMessages puts older messages at its front, with separators and a
 * loader entry on top. WordsCensor returns its input unchanged.
 */
namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Chat
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;

    using AgeOfPhoenix.Client.Assets.System.Core;

    using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
    using MelteLio.StrategyX.Common.Api;

    public static class ChatUtils
    {
        public static bool MessageIsEmpty(string message)
        {
            var text = message;
            // Line breaks, spaces and null characters are all stripped, so a message made only of
            // those counts as empty; tabs and other whitespace are not removed.
            text = text.Replace('\n', ' ').Replace('\r', ' ').Replace(" ", String.Empty).Replace("\0", String.Empty);
            if (String.IsNullOrEmpty(text))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Получить текущий язык для перевода чата
        /// </summary>
        public static string GetTranslationLanguage()
        {
            var languageEnumString = AgeOfPhoenix.Client.Assets.System.Core.Game.Settings.ChatTranslationLanguage;
            // Parses the stored setting as a LanguageKind name and reuses its number as a
            // LanguageKindShort, so the two enums must give each language the same number. An
            // unknown name makes Enum.Parse throw.
            var languageKind = (int)Enum.Parse(typeof(LanguageKind), languageEnumString);
            var languageKindShort = (LanguageKindShort)languageKind;
            return languageKindShort.ToString();
        }

        public static string NormalizeMessage(string message)
        {
            // Each Trim removes only its own character from both ends, applied once, in this
            // order.
            return message.Trim(' ').Trim('\n').Trim('\r').Replace("\0", String.Empty);
        }

        public static void AddNewMessage(ref List<ChatMessageContainer> _itemsCache, ClientChatMessageEntry message)
        {
            // With no message yet, a separator line always comes first. Otherwise one is added
            // only when the new message's day differs from the last message's day.
            if (_itemsCache.Count(mes => mes.IsMessage) > 0)
            {
                var lastMessage = _itemsCache.Last(mes => mes.IsMessage);
                if (lastMessage.IsMessage)
                {
                    var lastDate = lastMessage.ChatMessage.GetDay();
                    if (message.GetDay() != lastDate)
                    {
                        _itemsCache.Add(ChatMessageContainer.CreateLine(message));
                    }
                }
            }
            else
            {
                _itemsCache.Add(ChatMessageContainer.CreateLine(message));
            }

            _itemsCache.Add(ChatMessageContainer.CreateMessage(message));

        }

        /// <summary>
        /// Expects messages ordered newest first, since each is inserted at the front. _itemsCache
        /// must already hold at least one message and messages must be non-empty, because First
        /// throws on an empty sequence.
        /// </summary>
        public static void AddHistoryMessages(
            ref List<ChatMessageContainer> _itemsCache,
            List<ClientChatMessageEntry> messages)
        {
            var newStartItems = new List<ChatMessageContainer>();
            var lastMessage = _itemsCache.First(mes => mes.IsMessage);
            var lastContainer = _itemsCache.First();
            var firstMessage = messages.First();

            // If the list starts with a separator and the first incoming message has the same day
            // as the current first message, that separator is removed so the day isn't split.
            if (lastContainer.EntryType == ChatEntryType.LineBreak)
            {
                if (lastMessage.Message.GetDay() == firstMessage.GetDay())
                {
                    _itemsCache.Remove(lastContainer);
                }
            }
            
            foreach (var message in messages)
            {
                var container = ChatMessageContainer.CreateMessage(message);
                if (lastMessage.ChatMessage.GetDay() != container.ChatMessage.GetDay())
                {
                    // The separator inserted between two days is built from the later message, the
                    // one already inserted.
                    _itemsCache.Insert(0, ChatMessageContainer.CreateLine(lastMessage.Message));
                }
                _itemsCache.Insert(0, container);
                lastMessage = container;
            }
            // The oldest inserted message always gets a separator above it, and the loader goes
            // above that.
            _itemsCache.Insert(0, ChatMessageContainer.CreateLine(lastMessage.Message));
            if (messages.Count > 0)
                _itemsCache.Insert(0, ChatMessageContainer.CreateLoader(messages.Last()));
        }
        
        #region chat censor

        public static string WordsCensor(string input)
        {
            return input;
        }

        #endregion
    }
}
