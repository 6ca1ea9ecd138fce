/*
 * Drives the client's kingdom chat, private mail, blacklist, privacy and settings screens through
 * a JobClient: each test seeds the server's answers, calls the handlers a tap would reach, then
 * checks the request the client sends or the state it keeps. Tests in the "Engine" collection are
 * not run in parallel with each other. Opening the kingdom chat brings up the rules popup, which
 * these tests accept before they use the tab. The helpers at the end build the shared fixtures: a
 * chat opened with its rules accepted, a one-message chat page stamped at tick 1000, and a user
 * known only by id.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using GameServer;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class ChatTests
    {
        [Fact]
        public void OpenTheChatAndLoadOlderMessages()
        {
            // GetKingdomChat2 is answered with a single message from user 2. Message stamps it at
            // tick 1000, and the older-page check below relies on that value.
            using (var client = new JobClient(server => server.Answers.Set("GetKingdomChat2", Chat(Message(2, "Other", "Hi")))))
            {
                var tab = OpenChat(client);
                // The user scrolls up to the oldest row, the page loader.
                tab.GetComponentInChildren<InfiniteScroll>().GoToListItem(tab.GetItemCount() - 1);
                // The loader's button asks for the page of messages older than the oldest one
                // shown.
                client.Shown<ChatPageLoader>(tab).OnButtonClick();

                // The only message is at tick 1000, so the older page is asked for with
                // BeforeTicks 1000. RunUntil polls until some GetKingdomChat2 request carries that
                // value; the string names what was awaited.
                client.RunUntil(() => client.Requests<KingdomChatRequest>("GetKingdomChat2").Any(r => r.BeforeTicks == 1000), "the older page asked for");
            }
        }

        [Fact]
        public void PostAChatMessage()
        {
            using (var client = new JobClient())
            {
                var tab = client.Open<Chat_CommonTab>(WindowId.Chat);
                client.Popup<ChatRulesContent>().OnAcceptClick();
                // The text is typed with spaces around it, so the check below shows what the
                // client does to blank space before it sends.
                JobClient.Type(tab, "MessageText", " Hello all ");
                tab.SendChatMessage();

                // " Hello all " is sent as "Hello all": the surrounding spaces are trimmed.
                Assert.Equal("Hello all", client.Request<ChatMessageRequest>("PostKingdomChatMessage").Text);
            }
        }

        [Fact]
        public void AcceptTheChatRules()
        {
            using (var client = new JobClient())
            {
                client.Open<Chat_CommonTab>(WindowId.Chat);
                client.Popup<ChatRulesContent>().OnAcceptClick();

                // Accepting the rules is stored in PlayerPrefs under ChatRulesIsAccepted as 1.
                Assert.Equal(1, PlayerPrefs.GetInt("ChatRulesIsAccepted"));
            }
        }

        [Fact]
        public void ShareAMarkerInTheChat()
        {
            // One plain marker at X 12, Y 34, which the server returns for GetMarkers.
            var markers = Answers.Plain<KingdomMarkersList>();
            markers.Markers.Add(new KingdomMarker { Location = new KingdomLocation { X = 12, Y = 34 }, Type = KingdomMarkerType.Mark });
            using (var client = new JobClient(server => server.Answers.Set("GetMarkers", markers)))
            {
                var tab = OpenChat(client);
                // The chat's marker button
                tab.AddMarker();
                // The marker's row in the markers tab, opened for a pick
                client.Shown<Kingdom_MarkersTabItem>(client.Tab<Kingdom_MarkersTab>()).SelectMarker();

                // Picking the marker returns to the same chat tab instance, not to a new one.
                Assert.Same(tab, client.Tab<Chat_CommonTab>());
                // The marker's location is written into the chat input as "X:Y", here "12:34".
                Assert.Equal("12:34", tab.GetComponentInChildren<InputField>().text);
            }
        }

        [Fact]
        public void ComplainAboutAChatMessage()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetKingdomChat2", Chat(Message(2, "Other", "Rude")))))
            {
                var tab = client.Open<Chat_CommonTab>(WindowId.Chat);
                client.Popup<ChatRulesContent>().OnAcceptClick();
                // The message's menu leads to the complaint popup, whose Comment field holds the
                // user's reason.
                client.Shown<Chat_Message>(tab).OpenMenu();
                client.Popup<ChatActionsContent>().OnСomplainClick();
                var report = client.Popup<ChatUserReportContent>();
                JobClient.Type(report, "Comment", "spam");
                report.SendReport();

                // The blame sent to moderators carries both the reported message and the typed
                // comment.
                var blame = client.Request<ChatMessageInfo>("BlameMessageForModerator");
                Assert.Equal("Rude", blame.Message.Text);
                Assert.Equal("spam", blame.Comment);
            }
        }

        [Fact]
        public void BanTheAuthorOfAChatMessage()
        {
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetKingdomChat2", Chat(Message(2, "Other", "Rude")));
                // WithFullState returns an action on the server, and it is called here at once so
                // that the moderator role and the chat answer go into one setup.
                JobClient.WithFullState(state => state.ChatStatus.Role = ChatRoleKind.Moderator)(server);
            }))
            {
                client.Shown<Chat_Message>(OpenChat(client)).OpenMenu();
                client.Popup<ChatActionsContent>().OnBanClick();
                var popup = client.Popup<ChatBanPopup>();
                // The second of the durations the game data gives (1, 24 and 168 hours)
                popup.GetComponentsInChildren<Toggle>()[1].isOn = true;
                popup.OnBanClick();

                var ban = client.Request<BanInfo>("InstantChatBan");
                // The ban targets user 2, the message's author. Toggle index 1 picks 24 hours,
                // which is sent as a tick count.
                Assert.Equal(2, ban.UserId.Id);
                Assert.Equal(System.TimeSpan.FromHours(24).Ticks, ban.TimeSpan);
            }
        }

        [Fact]
        public void ModeratorRejectsABlame()
        {
            // A blame against user 2 with one blame entry, returned for the moderator's
            // GetUserForBan.
            var blame = Answers.Plain<ChatBlame>();
            blame.UserInfo = User(2);
            blame.Blames.Add(Answers.Plain<Blame>());
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetUserForBan", blame);
                JobClient.WithFullState(state => state.ChatStatus.Role = ChatRoleKind.Moderator)(server);
            }))
            {
                // MenuTab.OpenChatModeration
                Game.UI.GetTab(WindowId.ChatModeration).Open();
                client.Tab<Chat_ModerationTab>().GetUserForBan();
                // ChatUserReportDetailContent, a class internal to the client: its reject button
                var popup = client.Popup<PopupContent>();
                // The popup's type is not public, so its parameterless RejectBlame method is found
                // by name and invoked through reflection.
                popup.GetType().GetMethod("RejectBlame").Invoke(popup, null);

                // Rejecting the blame sends the id of the blamed user.
                Assert.Equal(2, client.Request<UserId>("DisaproveChatBan").Id);
            }
        }

        [Fact]
        public void WriteAPrivateMessage()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetUserInfo", User(2))))
            {
                // UserMenuContent's write-a-message button
                Game.UI.GetTab<Chat_PrivateTab>(WindowId.PrivateChat).OpenWith(new UserId { Id = 2 });
                var tab = client.Tab<Chat_PrivateTab>();
                // Opening the conversation asks for its mail list with user 2, and the test takes
                // that request before it types.
                client.Request<UserId>("GetPrivateMailList");
                JobClient.Type(tab, "MessageText", "Hello");
                tab.SendChatMessage();

                var mail = client.Request<PrivateMailRequest>("PostPrivateMail");
                Assert.Equal(2, mail.ToUserId.Id);
                Assert.Equal("Hello", mail.Text);
            }
        }

        [Fact]
        public void MakeAContactFavourite()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetUserInfo", User(2))))
            {
                // UserMenuContent's write-a-message button
                Game.UI.GetTab<Chat_PrivateTab>(WindowId.PrivateChat).OpenWith(new UserId { Id = 2 });
                var tab = client.Tab<Chat_PrivateTab>();
                client.Request<UserId>("GetPrivateMailList");
                // User 2 is not yet a favourite, so switching the state adds them.
                tab.SwitchFavoriteState();

                Assert.Equal(2, client.Request<UserId>("AddUserToFavorites").Id);
            }
        }

        [Fact]
        public void OpenAConversationFromTheList()
        {
            // One conversation with user 2, holding one message and marked with one unread
            // message.
            var chat = Answers.Plain<PrivateMailList>();
            chat.SecondUserId = new UserId { Id = 2 };
            chat.UnreadMessages = 1;
            chat.Messages.Add(Answers.Plain<PrivateMailEntry>());
            var mailbox = Answers.Plain<PrivateMailbox>();
            mailbox.Inbox.Add(chat);
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetPrivateMailbox", mailbox);
                server.Answers.Set("GetUserInfo", User(2));
            }))
            {
                // BottomPanel.OpenMail, then the contacts tab, which shows the conversations
                var tab = client.Shown<Mails_PrivateChatsTab>(client.Open<MailContactsTab>(WindowId.Mail, 2));
                // What the prefab's list binder does for each of Items: a row set up by the tab.
                var row = new GameObject("Row").AddComponent<Mail_PrivateChatItem>();
                // Single requires the tab to list exactly this one conversation. The row is set up
                // as the list binder would do it.
                tab.SetupItem(row.gameObject, tab.Items.Cast<object>().Single(), true);
                // Opening an unread conversation makes the client mark it read on the server.
                row.OpenDetailInfo();

                // The conversation shows in the contacts tab's chat pane and, being unread, is marked read.
                Assert.Equal(2, client.Request<UserId>("MarkPrivateMailListAsRead").Id);
            }
        }

        [Fact]
        public void MarkTheCheckedConversationsRead()
        {
            // Two conversations, with users 2 and 3, each holding one unread message, for a total
            // of 2.
            var mailbox = Answers.Plain<PrivateMailbox>();
            foreach (var id in new long[] { 2, 3 })
            {
                var chat = Answers.Plain<PrivateMailList>();
                chat.SecondUserId = new UserId { Id = id };
                chat.UnreadMessages = 1;
                chat.Messages.Add(Answers.Plain<PrivateMailEntry>());
                mailbox.Inbox.Add(chat);
            }
            using (var client = new JobClient(server => server.Answers.Set("GetPrivateMailbox", mailbox)))
            {
                var tab = client.Shown<Mails_PrivateChatsTab>(client.Open<MailContactsTab>(WindowId.Mail, 2));
                // Each conversation gets a fresh row: the row is the key and the conversation
                // object is the value.
                var rows = tab.Items.Cast<object>().ToDictionary(chat => new GameObject("Row").AddComponent<Mail_PrivateChatItem>());
                foreach (var row in rows)
                    tab.SetupItem(row.Key.gameObject, row.Value, true);
                // The checks are set only after the first setup, and the rebind that follows lets
                // the tab see them.
                foreach (var row in rows)
                    row.Key.Checked = true;
                // The list binder's rebind after the checks
                foreach (var row in rows)
                    tab.SetupItem(row.Key.gameObject, row.Value, false);
                // What the bottom panel's mail badge listens to
                var told = 0;
                // Counts the change notifications for the lifetime of the game.
                Game.State.MailContactsManager.ListenPrivateChatCahnged(Game.Lifetime, chat => told++);
                tab.MarkAsRead();

                // Both checked conversations go in one request. The ids are sorted first, so the
                // order in which they are sent does not matter.
                Assert.Equal(new[] { 2L, 3L }, client.Request<UserIds>("MarkPrivateMailListsAsRead").Ids.OrderBy(id => id));
                // The unread total is read only after the listeners have run, and it drops from 2
                // to 0.
                client.RunUntil(() => told > 0, "the chats' listeners told");
                Assert.Equal(0, Game.State.MailContactsManager.UnreadPrivateMessagesCount);
            }
        }

        [Fact]
        public void SeeAConversationMyFirstMessageStarted()
        {
            using (var client = new JobClient())
            {
                // No conversations are loaded when the notification arrives.
                var tab = client.Shown<Mails_PrivateChatsTab>(client.Open<MailContactsTab>(WindowId.Mail, 2));
                // The server's echo of my first message to user 2, whose conversation the client hasn't loaded
                client.Server.Notify("PrivateMailReceived", new PrivateMailNotification
                {
                    FromUserId = Game.State.StartUserInfo.UserId, FromUserName = Game.State.PlayerName, ToUserId = new UserId { Id = 2 }, Text = "Hello"
                });
                // The echo creates a conversation entry, and the test waits until the tab lists
                // it.
                client.RunUntil(() => tab.Items.Cast<object>().Any(), "the conversation listed");
                var row = new GameObject("Row").AddComponent<Mail_PrivateChatItem>();
                tab.SetupItem(row.gameObject, tab.Items.Cast<object>().Single(), true);

                // The conversation is with user 2, not named as me
                Assert.Equal(2, row.UserId.Id);
                // The conversation takes the other user as its partner, so the row is not named
                // after the player.
                Assert.NotEqual(Game.State.PlayerName, row.Name);
            }
        }

        [Fact]
        public void UnblockAUser()
        {
            // A blacklist with one entry, user 2, returned for GetBannedUsers.
            var banned = Answers.Plain<BannedUser>();
            banned.User.UserId = new UserId { Id = 2 };
            var list = Answers.Plain<BannedUsersList>();
            list.Users.Add(banned);
            using (var client = new JobClient(server => server.Answers.Set("GetBannedUsers", list)))
            {
                // MenuTab.ShowBlacklist
                var tab = client.Open<BlacklistTab>(WindowId.Blacklist);
                // The member row's menu button opens the user menu, which has the unban action.
                client.Shown<GenericAllianceMemberWidget>(tab).OpenBlacklistMenu();
                client.Popup<UserMenuContent>().UnBanUser();

                // Unbanning sends the blocked user's id.
                Assert.Equal(2, client.Request<UserId>("UnBanUser").Id);
            }
        }

        [Fact]
        public void DeleteAllMyChatMessages()
        {
            using (var client = new JobClient())
            {
                // MenuTab.ShowAccount, then the privacy tab
                client.Open<PrivacyTab>(WindowId.AccountMenu, 1).ClearAllMessages();
                // The confirmation is given by invoking the shown button's onClick, the same path
                // a tap takes.
                client.Shown<Button>(client.Popup<OkContent>()).onClick.Invoke();

                // The request carries no payload, so only its sending is checked.
                client.Request<Void>("RemoveUserMessagesFromAllChats");
            }
        }

        [Fact]
        public void ChooseTheChatTranslationLanguage()
        {
            using (var client = new JobClient())
            {
                MenuTests.Menu(client).ShowSettings();
                var settings = client.Tab<SettingsUIController>();
                settings.OnChatLanguageSelect();
                var popup = client.Popup<ChatLanguageSelectorContent>();
                // The German row's toggle (a row for each LanguageKind, in its order)
                var german = popup.GetComponentsInChildren<Toggle>()[(int) LanguageKind.German];
                german.isOn = true;
                popup.SelectValue(german);
                popup.ApplyLanguage();
                // The choice is stored as the language's name, "German".
                Assert.Equal("German", Game.Settings.ChatTranslationLanguage);

                // Opened again, the popup shows the choice (the rows of the first opening go at the frame's end).
                settings.OnChatLanguageSelect();
                // One step lets the frame end, which removes the first opening's rows before the
                // new popup's toggles are read.
                client.Step();
                Assert.True(client.Popup<ChatLanguageSelectorContent>().GetComponentsInChildren<Toggle>()[(int) LanguageKind.German].isOn);
            }
        }

        /// <summary>
        /// The HUD's chat preview (ClientChatController.OpenChatWindow): the kingdom chat, its rules accepted.
        /// </summary>
        private static Chat_CommonTab OpenChat(JobClient client)
        {
            // The HUD chat preview opens the kingdom chat. Its rules popup is accepted before the
            // tab is returned.
            client.Hud<ClientChatController>().OpenChatWindow();
            var tab = client.Tab<Chat_CommonTab>();
            client.Popup<ChatRulesContent>().OnAcceptClick();
            return tab;
        }

        /// <summary>
        /// A chat page that holds just the given message.
        /// </summary>
        private static ChatMessageList Chat(ChatMessageEntry message)
        {
            var chat = Answers.Plain<ChatMessageList>();
            chat.Messages.Add(message);
            return chat;
        }

        /// <summary>
        /// A chat message at the fixed tick 1000 from the given user.
        /// </summary>
        private static ChatMessageEntry Message(long userId, string userName, string text)
        {
            var message = Answers.Plain<ChatMessageEntry>();
            message.TimeUtcTicks = 1000;
            message.UserId = new UserId { Id = userId };
            message.UserName = userName;
            message.Text = text;
            return message;
        }

        /// <summary>
        /// A cropped user info carrying only an id.
        /// </summary>
        private static UserInfoCropped User(long id)
        {
            var user = Answers.Plain<UserInfoCropped>();
            user.UserId = new UserId { Id = id };
            return user;
        }
    }
}
