using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class ClientChatMessageEntry
{
    /// <summary>
    /// The message received from server
    /// </summary>
    private ChatMessageEntry _chatMessage;

    public ClientChatMessageEntry(ChatMessageEntry message)
    {
        _chatMessage = message;
    }

    /// <summary>
    /// Builds a synthetic ban notice with only the name and the current time set, so Text,
    /// Language, UserId and VipLevel come from the defaults of a new ChatMessageEntry.
    /// </summary>
    public ClientChatMessageEntry(UserWithName userWithName)
    {
        _chatMessage = new ChatMessageEntry
        {
            UserName = userWithName.Name,
            TimeUtcTicks = AgeOfPhoenix.Client.Assets.System.Core.Game.TimeSource.Now.Ticks
        };
        IsBanMessage = true;
    }

    [DefaultValue(false)]
    public bool IsBanMessage { get; private set; }

    /// <summary> The flag that determines whether the text should be replaced with "Message hasn't beed approved by moderator" or not</summary>
    [DefaultValue(false)]
    public bool IsRemovedByModerator { get; private set; }

    public string Language
    {
        get { return _chatMessage.Language; }
    }

    public AllianceMemberRank MemberRank
    {
        get { return _chatMessage.MemberRank; }
    }

    public string Text
    {
        get
        {
            return _chatMessage.Text;
        }
    }

    public long TimeUtcTicks
    {
        get { return _chatMessage.TimeUtcTicks; }
    }

    public UserId UserId
    {
        get { return _chatMessage.UserId; }
    }

    public string UserName
    {
        get { return _chatMessage.UserName; }
    }

    public uint VipLevel
    {
        get { return _chatMessage.VipLevel; }
    }

    /// <summary>
    /// Returns an instance of message received from server
    /// </summary>
    public ChatMessageEntry GetChatMessageEntry()
    {
        return _chatMessage;
    }

    /// <summary>
    /// Gets text formatted for chat window
    /// </summary>
    public string GetMessageText()
    {
        if (IsRemovedByModerator)
        {
            // Uses a fixed color instead of the message text; the original text stays available
            // through Text and GetChatMessageEntry.
            return I2.Loc.ScriptLocalization.ChatModerationMessageRemoved.GetColoredText("#c4b091");
        }
        return Text;
    }

    public void CheckForModeration(List<UserWithName> banList)
    {
        // Messages without a UserId keep their current flag unchanged.
        if (UserId == null) //not a player message
        {
            return;
        }

        // Overwrites the flag each time, so a user missing from the current list clears an earlier
        // removal. An empty list clears it for every player message.
        IsRemovedByModerator = banList.Any(i => i.UserId == UserId.Id);
    }

    public void CheckForModeration(UserWithName bannedUser)
    {
        if (UserId == null) //not a player message
        {
            return;
        }
        // Compares against one banned user only and also overwrites the flag, so checking a
        // different user resets it to false.
        IsRemovedByModerator = UserId.Id == bannedUser.UserId;
    }
}
