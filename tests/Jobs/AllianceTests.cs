/*
 * Tests of the client's alliance screens, driven through JobClient against a scripted Server. Each
 * test builds an Action<Server> that sets the server's answers and the user's starting state. It
 * then opens a screen as a HUD button or widget would, acts on the tabs, popups and widgets, and
 * checks the request the client sent (client.Request or Requests by method name) or waits with
 * RunUntil for Game.State to change. InAlliance, Members and Shop compose these setups. MemberRow,
 * RankPopup, OpenAllianceTab, ChooseLanguage and PickColour wrap navigation steps that several
 * tests repeat.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using MelteLio.StrategyX.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;
using Xunit;
using Void = MelteLio.StrategyX.Common.Api.Void;

namespace Tests.Jobs
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so tests that drive the shared static
    /// Game.UI and Game.State don't overlap with other tests in the "Engine" collection.
    /// </summary>
    [Collection("Engine")]
    public class AllianceTests
    {
        /// <summary>
        /// The user in an alliance (the plain one the stand-in answers) at the rank, with more of the full state and
        /// of the answers if given.
        /// </summary>
        internal static Action<Server> InAlliance(AllianceMemberRank rank, Action<Server> answers = null, Action<UserFullState> state = null)
        {
            // The returned setup runs JobClient.WithFullState first and then the extra answers,
            // both against the same server; nothing happens until the JobClient invokes it.
            return server =>
            {
                JobClient.WithFullState(full =>
                {
                    // Rank and alliance info are set before the caller's state delegate runs, so
                    // that delegate can add to them or overwrite them.
                    full.UserInfo.Rank = rank;
                    full.UserInfo.AllianceInfo = Answers.Plain<AllianceInfoCropped>();
                    if (state != null)
                    {
                        // Callers use this to add roles (Chief), inventory (Holding), timers,
                        // buildings or boosts on top of the plain alliance membership.
                        state(full);
                    }
                })(server);
                if (answers != null)
                {
                    // A null answers delegate is skipped, so a bare InAlliance(rank) only changes
                    // the full state.
                    answers(server);
                }
            };
        }

        /// <summary>
        /// The chief's role, which the alliance shop's tabs ask for.
        /// </summary>
        internal static readonly Action<UserFullState> Chief = state => state.UserInfo.AllianceMemberRoles.Add((int) AllianceMemberRole.ChiefRole);

        /// <summary>
        /// An item of the alliance shop's treasure category.
        /// </summary>
        private static readonly string Treasure = ItemKind.HeroSpeedCard.ToString();

        /// <summary>
        /// Returns a full-state tweak that adds one inventory entry of the item id with the count.
        /// It serves both for item cards (count 1) and for point balances such as "LoyaltyPoints"
        /// at 100.
        /// </summary>
        internal static Action<UserFullState> Holding(string item, ulong count = 1)
        {
            // Each call of the returned delegate adds a further entry; it does not merge with an
            // existing entry of the same id.
            return state => state.Inventory.Items.Add(new InventoryItem(item, count));
        }

        /// <summary>
        /// A plain AllianceInfo with only the id and name filled in; tests assert that this id (5)
        /// comes back in the request the client sends for it.
        /// </summary>
        private static AllianceInfo Alliance(int id)
        {
            var alliance = Answers.Plain<AllianceInfo>();
            alliance.AllianceId.Id = id;
            alliance.AllianceName = "Phoenix";
            return alliance;
        }

        /// <summary>
        /// A plain member with id, name "Ally" and rank, plus plain alliance info. Tests pass the
        /// id (42) and later find it in requests such as ChangeAllianceMemberRank or ExpelMember.
        /// </summary>
        internal static UserInfoCropped Member(long id, AllianceMemberRank rank)
        {
            var user = Answers.Plain<UserInfoCropped>();
            user.UserId.Id = id;
            user.UserName = "Ally";
            user.Rank = rank;
            user.AllianceInfo = Answers.Plain<AllianceInfoCropped>();
            return user;
        }

        /// <summary>
        /// The list is built once, when Members is called, and that one object answers every
        /// GetAllianceMembers call; with no users it answers an empty list.
        /// </summary>
        internal static Action<Server> Members(params UserInfoCropped[] users)
        {
            var list = new AllianceMembersList();
            foreach (var user in users)
            {
                list.Members.Add(user);
                // Each member is also listed as online, so both the Members and MembersOnline
                // collections hold the same users in the same order.
                list.MembersOnline.Add(new UserInfoOnlineStatus { MembersInfo = user, IsOnline = true });
            }
            return server => server.Answers.Set("GetAllianceMembers", list);
        }

        /// <summary>
        /// A member's row of the members list, scrolled to (the placeholder list is one row high): by default the
        /// General's, below the Chief's and the General's rank headers.
        /// </summary>
        private static GenericAllianceMemberWidget MemberRow(JobClient client, int row = 2)
        {
            // The rows are the rank headers and the member rows in one list; the default row 2 is
            // the third item: Chief header (0), General header (1), the General's row (2).
            var tab = OpenAllianceTab<Alliance_MembershipTab>(client);
            // Waiting for more than row items (3 for the default row) means the target index
            // exists before the scroll asks for it.
            client.RunUntil(() => tab.GetItemCount() > row, "the members listed");
            // The list shows one row at a time, so scrolling to the index makes that row the one
            // Shown finds.
            tab.GetComponentInChildren<InfiniteScroll>().GoToListItem(row);
            return client.Shown<GenericAllianceMemberWidget>(tab);
        }

        /// <summary>
        /// The rank popup, opened from the member menu of the first member row.
        /// </summary>
        private static AllianceChangeMemberRankContent RankPopup(JobClient client)
        {
            // Member menu, then its change-rank entry; each Popup call waits for and returns the
            // popup now in front.
            MemberRow(client).OpenUserMenuPopup();
            client.Popup<UserMenuContent>().ChangeRankClick();
            return client.Popup<AllianceChangeMemberRankContent>();
        }

        /// <summary>
        /// The alliance screen as BottomPanel.OpenAlliance opens it, then the tab of its header.
        /// </summary>
        private static T OpenAllianceTab<T>(JobClient client) where T : ATab
        {
            // OpenAlliance decides which tab opens first; the helper takes that tab if it already
            // has the wanted type and selects T through the header otherwise.
            client.Hud<BottomPanel>().OpenAlliance();
            return client.Tab<ATab>() is T ? client.Tab<T>() : client.SelectTab<T>();
        }

        /// <summary>
        /// The language popup (opened by the caller's ChangeLanguage): the language's row chosen (a row for each
        /// LanguageKind, in its order) and applied.
        /// </summary>
        private static void ChooseLanguage(JobClient client, LanguageKind language)
        {
            var popup = client.Popup<AllianceLanguageSelectorContent>();
            // The toggle index is the enum's numeric value, so this only picks the right row while
            // LanguageKind's values run 0, 1, 2... in row order.
            var toggle = popup.GetComponentsInChildren<Toggle>()[(int) language];
            // The toggle is switched on and also passed to SelectValue, so both the UI state and
            // the popup's chosen value match before ApplyLanguage.
            toggle.isOn = true;
            popup.SelectValue(toggle);
            popup.ApplyLanguage();
        }

        /// <summary>
        /// The banner editor's colour picker: the entry of the colour code tapped (codes run from 1).
        /// </summary>
        private static void PickColour(AllianceBannerEditorContent popup, int code)
        {
            var colours = popup.transform.FindChild("colorsScroll").GetComponent<HorizontalInfinityScrollRect>();
            // The code runs from 1 and the array from 0: colour code 3 taps the entry at index 2.
            colours.content.GetComponentsInChildren<InfinityScrollContent>()[code - 1].OnClick();
        }

        [Fact]
        public void OpenMyAlliance()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior)))
            {
                // Requests made while the client starts are counted first, so the assertion only
                // holds if opening the tab itself sends a new GetAllianceInfo.
                var calls = client.Requests<AllianceId>("GetAllianceInfo").Length;
                OpenAllianceTab<Alliance_MyAllianceTab>(client);

                Assert.True(client.Requests<AllianceId>("GetAllianceInfo").Length > calls);
            }
        }

        [Fact]
        public void CreateAnAlliance()
        {
            // No setup: the user is in no alliance, so the create tab is reachable.
            using (var client = new JobClient())
            {
                var tab = OpenAllianceTab<Alliance_CreateTab>(client);
                // The banner editor is a popup over the create tab; Save closes it.
                tab.EditAllianceBanner();
                var editor = client.Popup<AllianceBannerEditorContent>();
                PickColour(editor, 3);
                editor.Save();
                // Asking for the create tab again checks it is back in front before the language
                // step.
                client.Tab<Alliance_CreateTab>();
                tab.ChangeLanguage();
                ChooseLanguage(client, LanguageKind.German);
                client.Tab<Alliance_CreateTab>();
                // JobClient.Type sets the tab's bound property by its name, as typing into the
                // field would.
                JobClient.Type(tab, "AllianceName", "Phoenix");
                JobClient.Type(tab, "AllianceTag", "PHX");
                tab.CreateAlliance();

                var request = client.Request<CreateAllianceParams>("CreateAlliance");
                Assert.Equal("Phoenix", request.AllianceName);
                Assert.Equal("PHX", request.AllianceTag);
                // Only the colour was picked, so the logo is whatever the editor starts with; the
                // test only needs it to be above 0.
                Assert.True(request.AllianceBanner.AllianceLogoSkin > 0);
                // Colour code 3 was tapped at index 2 by PickColour and comes back as 3.
                Assert.Equal(3, request.AllianceBanner.AllianceColorCode);
                Assert.Equal(LanguageKind.German, request.Language);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void SearchAndViewAlliances()
        {
            // One alliance found (id 5); this answer serves every GetAlliancesListExtended call,
            // with or without a keyword.
            var found = new AllianceList { TotalFound = 1 };
            found.List.Add(Alliance(5));
            using (var client = new JobClient(server => server.Answers.Set("GetAlliancesListExtended", found)))
            {
                var tab = OpenAllianceTab<Alliance_ListTab>(client);
                JobClient.Type(tab, "SearchText", "Pho");
                tab.Search();
                // The tab may ask for the list before the search; the test waits for the one
                // request carrying the typed keyword "Pho".
                client.RunUntil(() => client.Requests<GetAlliancesRequest>("GetAlliancesListExtended").Any(r => r.SearchKeyWord == "Pho"), "the search");
                // The one result row opens the alliance's info, which the next line checks is now
                // the current tab.
                client.Shown<GenericAllianceInfoWidget>(tab).ShowAllianceInfo();

                client.Tab<Alliance_InfoTab>();
            }
        }

        [Fact]
        public void AskToJoinAnAlliance()
        {
            using (var client = new JobClient())
            {
                // GenericAllianceInfoWidget.ShowAllianceInfo
                Game.UI.GetTab<Alliance_InfoTab>(WindowId.AllianceInfo, 0).Open(Alliance(5));
                // The user has no alliance, so the info tab offers the entry request for alliance
                // 5.
                client.Tab<Alliance_InfoTab>().SendEntryRequest();

                Assert.Equal(5, client.Request<AllianceId>("SendAllianceEntryRequest").Id);
            }
        }

        [Fact]
        public void AcceptAnInvitation()
        {
            // One incoming invitation, from alliance 5; its other fields stay plain.
            var invites = new AllianceInvitesList();
            invites.IncomingRequests.Add(Answers.Plain<AllianceInvite>());
            invites.IncomingRequests[0].AllianceId.Id = 5;
            using (var client = new JobClient(server => server.Answers.Set("GetAllianceInvites", invites)))
            {
                var tab = OpenAllianceTab<Alliance_RequestsTab>(client);
                // The invitation row is the one row Shown finds; accepting sends that alliance's
                // id.
                client.Shown<Alliance_RequestItem>(tab).AcceptInvitation();

                Assert.Equal(5, client.Request<AllianceId>("AcceptIncomingAllianceInvitation").Id);
            }
        }

        [Fact]
        public void SwitchToTheSentRequestsBeforeTheInvitesArrive()
        {
            // GetAllianceInvites left unanswered.
            using (var client = new JobClient(server => server.Answers.Set("GetAllianceInvites", null)))
            {
                // The tab opens while GetAllianceInvites has no answer yet.
                var tab = OpenAllianceTab<Alliance_RequestsTab>(client);
                // The header's toggle of the sent requests.
                JobClient.Type(tab, "IsIncomingTab", false);

                // Index 1 is the sent side, so the header switched even though the invites never
                // arrived.
                Assert.Equal(1, JobClient.Bound(tab, "RequestsTabIndex"));
            }
        }

        [Fact]
        public void WriteToTheLeader()
        {
            var alliance = Alliance(5);
            // The chief's id, 42, is what the private chat must open with.
            alliance.AllianceChiefId.Id = 42;
            using (var client = new JobClient())
            {
                // GenericAllianceInfoWidget.ShowAllianceInfo
                Game.UI.GetTab<Alliance_InfoTab>(WindowId.AllianceInfo, 0).Open(alliance);
                client.Tab<Alliance_InfoTab>().WriteToAllianceLeader();

                // The chat tab is reached through the window's history data, which holds the
                // receiver's UserId.
                Assert.Equal(42, ((UserId) client.Tab<Chat_PrivateTab>().ParentWindow.HistoryData.Data).Id);
            }
        }

        [Fact]
        public void ViewMembers()
        {
            // Two members: the General 42 ("Ally") and the Warrior 43 renamed "Spear", so a row
            // can be told apart by name.
            var warrior = Member(43, AllianceMemberRank.Warrior);
            warrior.UserName = "Spear";
            // Indexes: Chief header 0, General header 1, General 2, Ensign header 3, Warrior
            // header 4, and the Warrior's row 5.
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, Members(Member(42, AllianceMemberRank.General), warrior))))
            {
                // Below the General's row, the Ensigns' header and the Warriors' header.
                Assert.Equal("Spear", MemberRow(client, 5).Name);
            }
        }

        [Fact]
        public void AcceptAJoinRequest()
        {
            // One join request, from user 42; only a Chief's tab is expected to offer accepting
            // it.
            var requests = new AllianceSubmissionRequestList();
            requests.SubmissionRequests.Add(Answers.Plain<AllianceSubmissionRequest>());
            requests.SubmissionRequests[0].UserInfo.UserId.Id = 42;
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief,
                server => server.Answers.Set("GetAllianceSubmissionRequests", requests))))
            {
                // ViewIncomingRequests leads to the invitations tab, whose one row accepts user
                // 42.
                OpenAllianceTab<Alliance_MyAllianceTab>(client).ViewIncomingRequests();
                client.Shown<Alliance_InvitationItem>(client.Tab<Alliance_InvitationsTab>()).AcceptToAlliance();

                Assert.Equal(42, client.Request<UserId>("AcceptIncomingAllianceRequest").Id);
            }
        }

        [Fact]
        public void ChangeTheAdmissionType()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief)))
            {
                OpenAllianceTab<Alliance_ManagementTab>(client).ChangeAllianceAdmission();
                var popup = client.Popup<AllianceAdmissionContent>();
                // The popup is set to the opposite of the current admission type, so Save asks for
                // a real change whichever type the plain info starts with.
                popup.IsAllianceOpen = Game.State.AlliancesManager.UserAllianceInfo.AdmissionType != AllianceAdmissionType.Open;
                popup.Save();

                // The type the client asked for is read back from its request, then the test waits
                // until the local alliance info takes that type.
                var type = client.Request<ChangeAdmissionTypeRequest>("ChangeAllianceAdmissionType").AllianceType;
                client.RunUntil(() => Game.State.AlliancesManager.UserAllianceInfo.AdmissionType == type, "the admission type changed");
            }
        }

        [Fact]
        public void RenameTheAlliance()
        {
            // The rename card is enabled in the shop descriptors at 10 gold and the chief holds
            // one, so the popup's item widget can apply it.
            var card = ItemKind.CardChangeAllianceName.ToString();
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, server =>
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = card, IsEnabled = true, GoldPrice = 10 }), Holding(card))))
            {
                OpenAllianceTab<Alliance_ManagementTab>(client).ChangeAllianceName();
                var popup = client.Popup<AllianceChangeNameContent>();
                popup.NameInput = "Phoenix";
                popup.TagInput = "PHX";
                // Apply on the card's widget sends the rename with the name and tag typed into the
                // popup.
                client.Shown<GenericItemWidget>(popup).Apply();

                Assert.Equal("Phoenix", client.Request<AllianceName>("ChangeAllianceName").Name);
            }
        }

        [Fact]
        public void ChangeTheBanner()
        {
            // As in the rename test: the banner card is enabled at 10 gold and held once.
            var card = ItemKind.CardChangeAllianceBanner.ToString();
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, server =>
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = card, IsEnabled = true, GoldPrice = 10 }), Holding(card))))
            {
                OpenAllianceTab<Alliance_ManagementTab>(client).ChangeAllianceBanner();
                var popup = client.Popup<AllianceBannerEditorContent>();
                // The logo picker's next arrow and a colour, then the card's Apply.
                popup.GetComponentInChildren<HorizontalInfinityScrollRect>().DragToNext();
                PickColour(popup, 4);
                client.Shown<GenericItemWidget>(popup).Apply();

                // The logo read from the current alliance state must differ from the one
                // requested, because DragToNext moved the logo picker.
                var logo = Game.State.AlliancesManager.UserAllianceInfo.AllianceBanner.AllianceLogoSkin;
                var request = client.Request<AllianceBanner>("ChangeAllianceBanner");
                Assert.NotEqual(logo, request.AllianceLogoSkin);
                // Colour code 4, tapped at index 3.
                Assert.Equal(4, request.AllianceColorCode);
            }
        }

        [Fact]
        public void ChangeTheDescription()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief)))
            {
                OpenAllianceTab<Alliance_ManagementTab>(client).ChangeAllianceDescription();
                var popup = client.Popup<AllianceChangeDescriptionContent>();
                // The description popup opens the language popup over itself; after the choice the
                // description popup is checked to be in front again.
                popup.ChangeLanguage();
                ChooseLanguage(client, LanguageKind.French);
                client.Popup<AllianceChangeDescriptionContent>();
                // Input and the chosen French language both go into the ChangeAllianceDescription
                // request.
                popup.Input = "We rise";
                popup.Apply();

                var request = client.Request<ChangeDescriptionRequest>("ChangeAllianceDescription");
                Assert.Equal("We rise", request.Text);
                Assert.Equal(LanguageKind.French, request.LanguageKind);
            }
        }

        [Fact]
        public void ChangeAMembersRank()
        {
            // The chief changes the rank of the one listed member, General 42, reached by
            // MemberRow's default row 2.
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, Members(Member(42, AllianceMemberRank.General)))))
            {
                var popup = RankPopup(client);
                // The rank rows run from the highest below the chief's own: General (the member's), Ensign, Warrior and
                // Rookie, the last.
                var toggles = popup.transform.FindChild("_itemsContainer").GetComponentsInChildren<Toggle>();
                // Four rank rows; the index 3 used below is the last one, Rookie.
                Assert.Equal(4, toggles.Length);
                // The toggle is set and also passed to SelectValue, as ChooseLanguage does for the
                // language rows.
                toggles[3].isOn = true;
                popup.SelectValue(toggles[3]);
                popup.ChangeRank();

                var request = client.Request<ChangeMemberRankRequest>("ChangeAllianceMemberRank");
                Assert.Equal(42, request.UserId.Id);
                Assert.Equal(AllianceMemberRank.Rookie, request.NewRank);
            }
        }

        [Fact]
        public void ApplyAMembersRankUnchanged()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, Members(Member(42, AllianceMemberRank.General)))))
            {
                // No toggle is touched, so the member's own rank, General, is still the selected
                // one.
                var popup = RankPopup(client);
                // Apply with the member's own rank still checked: the dialog closes and the rank stays.
                popup.ChangeRank();

                // Waiting for the popup to leave the front first means the empty check below
                // doesn't run before the apply step has ended.
                client.RunUntil(() => Game.UI.Manager.GetCurrentController() != popup, "the dialog closed");
                Assert.Empty(client.Requests<ChangeMemberRankRequest>("ChangeAllianceMemberRank"));
            }
        }

        [Fact]
        public void ExpelAMember()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, Members(Member(42, AllianceMemberRank.General)))))
            {
                // Same member row as RankPopup, but the menu's expel entry instead.
                MemberRow(client).OpenUserMenuPopup();
                client.Popup<UserMenuContent>().ExpelFromAllianceClick();
                var popup = client.Popup<AllianceExpelMemberContent>();
                popup.Message = "Farewell";
                // The optional message typed into the popup travels with the member's id.
                popup.ExpelMember();

                var request = client.Request<ExpelMemberRequest>("ExpelMember");
                Assert.Equal(42, request.MemberId.Id);
                Assert.Equal("Farewell", request.OptionalMessage);
            }
        }

        [Fact]
        public void TransferLeadership()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, Members(Member(42, AllianceMemberRank.General)))))
            {
                OpenAllianceTab<Alliance_ManagementTab>(client).TransferPower();
                // The transfer tab lists the member 42; the row's AppointChief opens a
                // confirmation popup whose own AppointChief sends the request.
                client.Shown<GenericAllianceMemberWidget>(client.Tab<Alliance_TransferPowerTab>()).AppointChief();
                client.Popup<AllianceTransferPowerContent>().AppointChief();

                Assert.Equal(42, client.Request<UserId>("ChangeAllianceChief").Id);
            }
        }

        [Fact]
        public void DisbandTheAlliance()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief)))
            {
                OpenAllianceTab<Alliance_ManagementTab>(client).DisbandAlliance();
                // Disbanding asks twice with two popups of the same type.
                var first = client.Popup<YesNoContent>();
                first.Accept();
                // The second popup has the same type as the first, so the test waits until the
                // first is no longer in front; otherwise Popup could return the first one again.
                client.RunUntil(() => Game.UI.Manager.GetCurrentController() != first, "the second confirmation");
                client.Popup<YesNoContent>().Accept();

                // Request checks the call was sent; Void means it carries no parameters.
                client.Request<Void>("DisbandAlliance");
                // The local alliance info becomes null once the client applies the answer.
                client.RunUntil(() => Game.State.AlliancesManager.UserAllianceInfo == null, "the alliance gone");
            }
        }

        [Fact]
        public void LeaveTheAlliance()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior)))
            {
                // BottomPanel.OpenAlliance
                Game.State.AlliancesManager.OpenAllianceTab();
                // A Warrior member sees the my-alliance tab as the first tab, with the quit action
                // on it.
                client.Tab<Alliance_MyAllianceTab>().QuitAlliance();
                client.Popup<YesNoContent>().Accept();

                client.Request<Void>("QuitAlliance");
                // As with disbanding, the user's alliance info must end up null.
                client.RunUntil(() => Game.State.AlliancesManager.UserAllianceInfo == null, "the alliance left");
            }
        }

        [Fact]
        public void PostAndDeleteOnTheWall()
        {
            // One wall message, id 9, which the delete step below must name.
            var wall = new AllianceWallMessagesList();
            wall.Descriptors.Add(Answers.Plain<AllianceWallMessageDescriptor>());
            wall.Descriptors[0].AllianceMessageId.Id = 9;
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, server => server.Answers.Set("GetAllianceWallMessages", wall))))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenMessageWall();
                var tab = client.Tab<Alliance_MessageWallTab>();
                tab.WriteWallMessage();
                var popup = client.Popup<AllianceWriteWallMessageContent>();
                popup.Input = "Hail";
                popup.ApplyMessage();
                // Posting is checked before the delete, on the same message wall tab.
                Assert.Equal("Hail", client.Request<AlliancePostWallMessageRequest>("PostAllianceWallMessage").Text);

                // The wall's one row is the message with id 9; deleting asks for a confirmation
                // first.
                client.Shown<AllianceWallMessage>(client.Tab<Alliance_MessageWallTab>()).DeleteMessage();
                client.Popup<YesNoContent>().Accept();
                // Single also checks that exactly one id was sent.
                Assert.Equal(9, client.Request<AllianceWallMessageIds>("DeleteAllianceWallMessage").MessageIds.Single());
            }
        }

        [Fact]
        public void MessageAllMembers()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief)))
            {
                // Writing to all members is offered from the my-alliance tab; the chief is set
                // here.
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenMessageToMembers();
                var popup = client.Popup<AllianceMessageToMembersContent>();
                popup.Subject = "Muster";
                popup.Body = "At dawn";
                popup.SendMessageToMembers();

                var request = client.Request<AllianceMessageToAllMembers>("SendAllianceMessage");
                Assert.Equal("Muster", request.MessageSubject);
                Assert.Equal("At dawn", request.MessageBody);
            }
        }

        [Fact]
        public void AllianceStatistics()
        {
            // 7 provided helps against 4 asked: 7 / 4 = 1.75, the ratio the third row must show.
            var statistics = Answers.Plain<MyAllianceStatistics>();
            statistics.HelpStatistics.AskedHelps = 4;
            statistics.HelpStatistics.ProvidedHelps = 7;
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server => server.Answers.Set("GetAllianceStatistic", statistics))))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenStatistic();
                var tab = client.Tab<Alliance_StatisticTab>();

                // Request checks the tab asked the server for the statistics before the rows are
                // read.
                client.Request<AllianceId>("GetAllianceStatistic");
                // The rows fill only after the answer arrives, so the test waits for the bound
                // collection to be non-empty.
                client.RunUntil(() => !((Binding.Collection) JobClient.Bound(tab, "_statistics")).IsEmpty, "the statistics rows");
                // The rows the list binder shows: a title key and its value, the ratio of provided to asked helps third
                var ratio = ((Binding.Collection) JobClient.Bound(tab, "_statistics")).Cast<object>().ElementAt(2);
                // The row type isn't named here, so its Title and Value fields are read by
                // reflection.
                Assert.Equal("AlStat_RatioHelps", ratio.GetType().GetField("Title").GetValue(ratio));
                Assert.Equal("1.75", ratio.GetType().GetField("Value").GetValue(ratio));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void AllianceStatisticsWithNoHelpAsked()
        {
            // Only the provided count is set; the asked count is left as the plain answer has it.
            var statistics = Answers.Plain<MyAllianceStatistics>();
            statistics.HelpStatistics.ProvidedHelps = 3;
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server => server.Answers.Set("GetAllianceStatistic", statistics))))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenStatistic();
                var tab = client.Tab<Alliance_StatisticTab>();

                client.RunUntil(() => !((Binding.Collection) JobClient.Bound(tab, "_statistics")).IsEmpty, "the statistics rows");
                // 3 provided helps and none asked: the ratio row shows 0, as for no helps at all
                var ratio = ((Binding.Collection) JobClient.Bound(tab, "_statistics")).Cast<object>().ElementAt(2);
                Assert.Equal("0", ratio.GetType().GetField("Value").GetValue(ratio));
            }
        }

        [Fact]
        public void ClansmensBattleReports()
        {
            // A first page of one field battle, a member against a stranger, with more to come.
            var battle = Answers.Plain<FieldBattleReport>();
            // The attacker is member 42 and the defender a plain user, so the report is one of a
            // member's battles.
            battle.AttackerInfo = new ReportInfoContainer { UserReportInfo = new UserReportInfo { UserInfo = Member(42, AllianceMemberRank.General) } };
            battle.DefenderInfo = new ReportInfoContainer { UserReportInfo = new UserReportInfo { UserInfo = Answers.Plain<UserInfoCropped>() } };
            var report = Answers.Plain<ReportWrapperWithId>();
            report.Report.ReportKind = (int) ReportKind.FieldReportKind;
            report.Report.FieldBattleReport = battle;
            var page = Answers.Plain<ReportContainer>();
            page.Reports.Add(report);
            // HasMore makes the list end in a loader row after the one report.
            page.HasMore = true;
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server => server.Answers.Set("GetMyAllianceMatesReports", page))))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenAllianceMembersBattles();
                var tab = client.Tab<Alliance_ClansmensBattlesTab>();
                // The first page starts at offset 0.
                Assert.Equal(0, client.Request<ReportRangeRequest>("GetMyAllianceMatesReports").StartOffset);
                // Shown checks that the report's row is displayed.
                client.Shown<Alliance_ClansmenBattleItem>(tab);

                // The loader's row below the report, scrolled to (the placeholder list is one row high), tapped.
                client.RunUntil(() => tab.GetItemCount() == 2, "the loader listed");
                tab.GetComponentInChildren<InfiniteScroll>().GoToListItem(1);
                client.Shown<PageLoader>(tab).OnButtonClick();

                // The loader's tap sends a second request; the test waits until two have been
                // recorded.
                client.RunUntil(() => client.Requests<ReportRangeRequest>("GetMyAllianceMatesReports").Length == 2, "page 2 asked for");
                // The first page held one report, yet the next offset is 20, so the offset steps
                // by a fixed 20 rather than by the count received.
                Assert.Equal(20, client.Requests<ReportRangeRequest>("GetMyAllianceMatesReports")[1].StartOffset);
                // Nothing logged but the enemy's avatar bundle failing to load (its host is not reached from here).
                Assert.Empty(client.Errors.Where(e => !e.StartsWith("AsyncBundle ")));
            }
        }

        [Fact]
        public void HelpAMember()
        {
            // One help entry from user 42 with a plain building; the help list row sends that id.
            var helps = new AllianceHelpsList();
            helps.HelpRequests.Add(Answers.Plain<AllianceHelpEntry>());
            helps.HelpRequests[0].HelpId.UserId.Id = 42;
            helps.HelpRequests[0].Building = Answers.Plain<BuildingWithLevel>();
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server => server.Answers.Set("GetAvailableAllianceHelpsList", helps))))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenHelpAllianceMembers();
                client.Shown<Alliance_HelpUpgradeItem>(client.Tab<Alliance_HelpUpgradeTab>()).HelpClick();

                Assert.Equal(42, client.Request<AllianceHelpId>("HelpAllianceMember").UserId.Id);
            }
        }

        [Fact]
        public void AskForHelpOnMyTimer()
        {
            // Timer "t1" runs from now to one hour later, as a build timer.
            var timer = new TimerInfo("t1", DateTime.UtcNow.Ticks, DateTime.UtcNow.AddHours(1).Ticks, TimerKind.BuildTimer);
            // A Farm descriptor with max level 1 and a level 1 Farm at cell 26 that is upgrading
            // on timer "t1"; the cell links to the timer through TimerId.
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server =>
                server.Answers.Gd.BuildingRequirements.Add(new BuildingDescriptor { BuildingType = BuildingType.Farm, MaxLevel = 1 }), state =>
            {
                state.Timers.Add(timer);
                state.Buildings.Buildings.Add(new BuildingWithCell { CellId = new CityCellId(26), Cell = new CityCell
                    { State = BuildingCellState.Upgrading, TimerId = timer.Id, Building = new BuildingWithLevel { BuildingType = BuildingType.Farm, Level = 1 } } });
            })))
            {
                // The town HUD's help button opens the help tab on the members' side first.
                client.Hud<TownBottomUIPanel>().OnAllianceHelpClick();
                client.Tab<Alliance_HelpUpgradeTab>();
                // The user's own side is selected through the header; its one row is the upgrading
                // Farm.
                var tab = client.SelectTab<Alliance_HelpMeUpgradeTab>();
                client.Shown<Alliance_HelpUpgradeItem>(tab).AskHelpClick();

                // Asking for help sends the id of the building's timer, "t1".
                Assert.Equal("t1", client.Request<TimerId>("RequestAllianceHelp").Id);
            }
        }

        /// <summary>
        /// The alliance shop (or store, the leaders' side) offering the treasure at 10 points, the user a chief with
        /// 100 loyalty and 100 prestige points.
        /// </summary>
        private static Action<Server> Shop()
        {
            // One limited treasure, 5 in stock, priced at 10 loyalty and 10 prestige points.
            var items = new AllianceShopItems();
            items.Items.Add(new AllianceShopItem { ItemId = Treasure, IsLimited = true, Quantity = 5, LoyaltyPointsPrice = 10, PrestigePointsPrice = 10 });
            return InAlliance(AllianceMemberRank.Chief, server =>
            {
                // The descriptor places the treasure in the shop's listing; it is enabled so it
                // can be shown.
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = Treasure, Shop = "8_1", IsEnabled = true });
                server.Answers.Set("GetAllianceShopItems", items);
            }, state =>
            {
                // Chief role, 100 loyalty points as an inventory entry and 100 prestige points:
                // enough for a buy of 10.
                Chief(state);
                Holding("LoyaltyPoints", 100)(state);
                state.AlliancePrestigePoints = 100;
            });
        }

        [Fact]
        public void BuyInTheAllianceShop()
        {
            // A General without the chief's or the treasurer's role sees no store button.
            using (var client = new JobClient(InAlliance(AllianceMemberRank.General)))
            {
                // A General has no chief role here, so the store flag bound on the my-alliance tab
                // is false.
                Assert.False((bool) JobClient.Bound(OpenAllianceTab<Alliance_MyAllianceTab>(client), "CanManageStore"));
            }

            // A fresh client with the shop setup: a Chief with the chief role.
            using (var client = new JobClient(Shop()))
            {
                var alliance = OpenAllianceTab<Alliance_MyAllianceTab>(client);
                Assert.True((bool) JobClient.Bound(alliance, "CanManageStore"));
                alliance.OpenAllianceStore();
                // The store tab's one row opens the buy popup for the treasure.
                client.Shown<AllianceItemWidget>(client.Tab<AllianceStoreTab>()).Buy();
                var popup = client.Popup<AllianceShopItemContent>();
                // One Increase on the quantity slider yields the quantity 1 asserted below.
                popup.GetComponentInChildren<SmartSlider>().Increase();
                popup.BuyAllianceShopItem();

                var request = client.Request<AllianceShopItemBought>("BuyAllianceShopItems");
                Assert.Equal(Treasure, request.ItemId);
                Assert.Equal(1ul, request.Quantity);
            }
        }

        [Fact]
        public void StockTheAllianceShop()
        {
            using (var client = new JobClient(Shop()))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenAllianceStore();
                client.Tab<AllianceStoreTab>();
                // Here the store tab is selected through the header after it first opens; with the
                // same row and slider steps the expected request is AddAllianceShopItems, the
                // stocking side.
                var store = client.SelectTab<AllianceStoreTab>();
                client.Shown<AllianceItemWidget>(store).Buy();
                var popup = client.Popup<AllianceShopItemContent>();
                popup.GetComponentInChildren<SmartSlider>().Increase();
                popup.BuyAllianceShopItem();

                Assert.Equal(Treasure, client.Request<ItemAddedToAlianceShop>("AddAllianceShopItems").ItemId);
            }
        }

        [Fact]
        public void SeeTheAllianceShopHistory()
        {
            // One history event for the treasure; the descriptor lets the row find the item.
            var history = new AllianceShopHistory();
            history.Events.Add(Answers.Plain<AllianceShopEvent>());
            history.Events[0].ItemId = Treasure;
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Chief, server =>
            {
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = Treasure, Shop = "8_1", IsEnabled = true });
                server.Answers.Set("GetAllianceShopHistory", history);
            }, Chief)))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenAllianceStore();
                client.Tab<AllianceStoreTab>();
                var tab = client.SelectTab<AllianceShopHistoryTab>();

                // Shown checks that the history tab shows the event's row.
                client.Shown<AllianceShopHistoryWidget>(tab);
            }
        }

        [Fact]
        public void SendResourcesToAMember()
        {
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, Members(Member(42, AllianceMemberRank.General)), state =>
            {
                // 1000 food in the inventory and a Market boost giving a help capacity of 1000, so
                // the food row's slider can go up to 1000.
                Holding(ResourceType.Food.ToItemId(), 1000)(state);
                state.Boosts.Boosts.Add(new BoostValueWithProvider(new BoostWithProvider(new BoostProviderId(BuildingType.Market, 0),
                    BoostKind.ResourceHelpCapacityValue), 1000));
            })))
            {
                MemberRow(client).SendResourcesHelp();
                var tab = client.Tab<Market_ResourcesHelpTab>();
                // The food row's slider (its maximum as the row binds it) moved to 100.
                var slider = new UnityEngine.GameObject().AddComponent<Slider>();
                slider.maxValue = 1000;
                slider.value = 100;
                client.Shown<Market_ResourcesHelpTabItem>(tab).OnSliderValueChanged(slider);
                tab.SendResources();

                var request = client.Request<StartTradeConvoyRequest>("StartTradeConvoy");
                Assert.Equal(42, request.Receiver.Id);
                // Only the food row was moved, so the convoy carries one resource entry of 100.
                Assert.Equal(100ul, request.Resources.Resources.Single().Amount);
            }
        }

        [Fact]
        public void AllianceRankingInAnEvent()
        {
            // The ladder's parent id is 3; three rewards at 100, 200 and 300 points.
            var ladder = Answers.Plain<MyLadderLeagueInfo>();
            ladder.LadderInfo.ParentLadderId.Id = 3;
            for (var i = 1; i <= 3; i++)
            {
                ladder.LadderInfo.Rewards.Add(new LadderRewardInfo { ReachPoints = (ulong) (i * 100), Reward = new LootBag() });
            }
            // One contributor, id 2, named "Ally", with 1200 points.
            var contributor = Answers.Plain<AllianceLadderContributorInfo>();
            contributor.UserId.Id = 2;
            contributor.UserShortInfo.UserName = "Ally";
            contributor.Points = 1200;
            var contributors = new AllianceLadderContributorsList();
            contributors.List.Add(contributor);
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server => server.Answers.Set("GetAllianceLadderContributors", contributors))))
            {
                // Events_TabItem.ShowDetailClick
                Game.UI.GetTab<Events_TaskInfoTab>(WindowId.EventInfo, 0).Open(ladder);
                client.Tab<Events_TaskInfoTab>().ShowAllianceRanking();

                // The contributors are asked for by the parent ladder's id, 3.
                Assert.Equal(3, client.Request<LadderId>("GetAllianceLadderContributors").Id);
                var row = client.Shown<GenericBindableWidget>(client.Tab<AllianceMembersRanking_Tab>());
                Assert.Equal("Ally", JobClient.Bound(row, "Name"));
                // The points are shown with a thousands separator: 1200 becomes "1,200".
                Assert.Equal("1,200", JobClient.Bound(row, "Points"));
                Assert.Equal(false, JobClient.Bound(row, "ItsMe"));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void AllianceOnslaughts()
        {
            var attacks = new JointAttacksList();
            // One plain joint attack, enough for the list to have a row and the flag to turn true.
            attacks.Infos.Add(Answers.Plain<JointAttackInfo>());
            using (var client = new JobClient(InAlliance(AllianceMemberRank.Warrior, server => server.Answers.Set("GetAllJointAttacks", attacks))))
            {
                OpenAllianceTab<Alliance_MyAllianceTab>(client).OpenOnslaughts();
                var tab = client.Tab<ShrineOfWar_JointAttacksTab>();

                client.Shown<JointAttackInfoWidget>(tab);
                Assert.Equal(true, JobClient.Bound(tab, "HaveOnslaughts"));
                Assert.Empty(client.Errors);
            }
        }
    }
}
