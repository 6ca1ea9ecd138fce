/*
 * Runs a multi-question survey popup. Show asks the server for the next survey in the current
 * language, and when that survey has questions FillSurvey loads the question at _surveyIndex.
 * Answer widgets created in SetupAnswers are collected in _answers. SelectAnswer switches them
 * according to the question type, and IsNextBtnEnabled decides whether the user may continue.
 * SendAnswer submits every switched-on answer; after a successful reply it advances _surveyIndex
 * and calls FillSurvey again, which closes the popup once the index passes the last question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class SurveyContent : PopupContent
    {
        #region Sheets / Consts / Fields

        [SerializeField] private SurveyItem _defaultInput;
        [SerializeField] private GenericItemHint _hintPrefab;

        private SurveyEntry _survey;
        private SurveyQuestionEntry _currentQuestion;
        private List<SurveyQuestionId> _passedQustions;

        /// <summary>
        /// Widgets for the current question only. FillSurvey replaces the list and SetupAnswers
        /// appends to it. For CommentOnly questions _defaultInput is added too.
        /// </summary>
        private List<SurveyItem> _answers;

        /// <summary>
        /// The first answer of the current question that has CommentEnable set, or null when there
        /// is none.
        /// </summary>
        private SurveyQuestionAnswerEntry _comment;

        /// <summary>
        /// Zero-based position of the current question. Show resets it to 0 and each successful
        /// submission adds one.
        /// </summary>
        private int _surveyIndex;

        /// <summary>
        /// The loot widget whose name preview was toggled last. The next click on any loot widget
        /// uses it.
        /// </summary>
        private GenericItemWidget _previewedWidget;

        #endregion

        #region Constructors / Destructors
        #endregion

        #region Properties

        [UsedImplicitly, Bindable(ReturnType = typeof(SurveyQuestionType))]
        private Enum QuestionType
        {
            // With no question loaded yet, the binding reports CommentOnly.
            get {  return _currentQuestion == null ? SurveyQuestionType.CommentOnly : _currentQuestion.QuestionType; }
        }

        [UsedImplicitly, Bindable]
        private bool IsLastQuestion
        {
            get
            {
                // Example: with 3 questions this is true only while _surveyIndex is 2.
                return _survey != null && _surveyIndex == _survey.Questions.Count - 1;
            }
        }
        
        [UsedImplicitly, Bindable]
        private string QuestionCount
        {
            get
            {
                // Both numbers are one-based. The second of five questions formats with 2 and 5.
                return string.Format(ScriptLocalization.Get("SurveyСounter"), _survey.Questions.IndexOf(_currentQuestion) + 1, _survey.Questions.Count);
            }
        }
        
        [UsedImplicitly, Bindable]
        private string QuestionTitle
        {
            get { return _survey == null ? string.Empty : string.Format(ScriptLocalization.Get("SurveyQuestion"), _survey.Questions.IndexOf(_currentQuestion) + 1); }
        }

        [UsedImplicitly, Bindable]
        private string SurveyDescription
        {
            get { return _survey == null ? string.Empty : _survey.Description; }
        }

        [UsedImplicitly, Bindable]
        private string QuestionDescription
        {
            get { return _currentQuestion == null ? string.Empty : _currentQuestion.Description; }
        }

        [UsedImplicitly, Bindable]
        private Binding.Collection Loot
        {
            get
            {
                try
                {
                    // A null loot container, or any exception while reading the reward, binds an
                    // empty collection.
                    var loot = Game.Data.GetLootContainer(_survey.Reward);

                    if (loot == null)
                        return Binding.Collection.Default;

                    var count = loot.Slots.Count;
                    var slot = new SlotItem[count];
                    for (var i = 0; i < count; i++)
                        slot[i] = loot.Slots[i];

                    return new Binding.Collection(slot);
                }
                catch
                {
                     return Binding.Collection.Default;
                }
            }
        }

        [UsedImplicitly, Bindable]
        private Binding.Collection AnswersCollection
        {
            get
            {
                var answers = Binding.Collection.Default;
                if(_currentQuestion != null)
                {
                    var questions = _currentQuestion.Answers;
                    // For HiddenComment questions the comment entry is left out of the bound list,
                    // so it appears only through _defaultInput.
                    if (_currentQuestion.QuestionType == SurveyQuestionType.HiddenComment && _comment != null) 
                        questions.Remove(_comment);
                    answers = new Binding.Collection(questions);
                }
                return answers;
            }
        }

        [Bindable]
        private bool IsNextBtnEnabled
        {
            get
            {
                // Disabled while no answer widgets exist.
                if(_answers == null || _answers.Count == 0)
                    return false;

                var answers = _answers.FindAll(ans => ans.IsOn);

                // Enabled when at least one answer is on and every switched-on answer that takes a
                // comment has non-empty text. Example: a checked answer with CommentEnable and an
                // empty comment keeps the button disabled.
                return answers.Count != 0 && answers.TrueForAll(ans =>
                {
                    if (ans.CommentEnable) 
                        return ans.IsOn && !ans.Comment.IsNullOrEmpty();
                    else
                        return ans.IsOn;
                });
            }
        }

        #endregion

        protected override void Show(object data)
        {
            _surveyIndex = 0;

            var cult = new Culture { TwoLetterCode = LocalizationManager.CurrentLanguageCode };
            Game.Rpc
                .GetNextSurvey(cult)
                .Then(surv =>
                      {
                          // For a null or empty survey FillSurvey is not called, so nothing is
                          // loaded and the popup is not closed here.
                          if (surv == null || surv.Questions.Count == 0)
                              return;

                          FillSurvey(surv);
                      });

            // Runs right after the request is sent. The survey is filled later, when the reply
            // arrives.
            base.Show(data);
        }

        private void FillSurvey(SurveyEntry survey)
        {
            // This is how the survey ends: after the last answer the index equals Questions.Count
            // and the popup closes.
            if (survey == null || survey.Questions.Count <= _surveyIndex)
            {
                CloseSelf();
                return;
            }

            // Hidden and cleared first; it is shown again below only if the new question needs it.
            _defaultInput.gameObject.SetActive(false);
            _defaultInput.Clear();

            _survey = survey;
            _currentQuestion = _survey.Questions[_surveyIndex];
            _answers = new List<SurveyItem>();

            var escp = _currentQuestion.Answers.Where(ans => Convert.ToBoolean(ans.CommentEnable)).ToList();
            _comment = escp.Count == 0 ? null : escp.First();

            // Must come after _answers and _comment are reset, because AnswersCollection and the
            // other bound properties read them.
            MakeBindReadyAndRebindAll();

            if (!_answers.Contains(_defaultInput) && _comment != null)
            {
                // CommentOnly makes _defaultInput a selectable answer that counts toward
                // IsNextBtnEnabled and is submitted. HiddenComment only shows it as a text field;
                // its text is attached to the chosen answer in SendAnswer.
                switch (_currentQuestion.QuestionType)
                {
                    case SurveyQuestionType.CommentOnly:
                        _defaultInput.gameObject.SetActive(true);
                        _defaultInput.Init(_comment, null, () =>
                                                           {
                                                               SelectAnswer(_defaultInput);
                                                           });
                        _answers.Add(_defaultInput);
                        break;
                    case SurveyQuestionType.HiddenComment:
                        _defaultInput.gameObject.SetActive(true);
                        _defaultInput.Init(_comment, null, null);
                        break;
                }
            }
        }

        #region Listeners

        public void SetupLoot(GameObject gObj, object data, bool isNew)
        {
            // Reused widgets keep their earlier setup, so the click handler is not attached twice.
            if(!isNew) return;
            var element = data as SlotItem;
            var widget = gObj.GetComponent<GenericItemWidget>();
            widget.Init(element);
            // Example: if A's preview is open and closed B is clicked, A takes B's old state
            // (closed) and B opens. Clicking the same widget twice simply toggles it.
            widget.Click += () =>
            {
                if (_previewedWidget != null)
                    _previewedWidget.IsNamePreviewOpened = widget.IsNamePreviewOpened;
                widget.IsNamePreviewOpened = !widget.IsNamePreviewOpened;
                _previewedWidget = widget;
            };

            widget.MakeBindReadyAndRebindAll();
        }

        public void SetupAnswers(GameObject gObj, object data, bool isNew)
        {
            var element = data as SurveyQuestionAnswerEntry;
            var widget = gObj.GetComponent<SurveyItem>();
            // Reused widgets are cleared and switched off so state from the previous question does
            // not carry over.
            if (!isNew)
            {
                widget.Clear();
                widget.IsOn = false;
            }
            widget.Init(element, () =>
                {
                    SelectAnswer(widget);
                }, UpdateButton);
            // Appended whether the widget is new or reused.
            _answers.Add(widget);
        }

        private void SelectAnswer(SurveyItem answer)
        {
            switch (_currentQuestion.QuestionType)
            {
                // CheckBox answers toggle independently. Radio and HiddenComment leave on only the
                // answer with the clicked Id. CommentOnly can only be switched on.
                case SurveyQuestionType.CheckBox:
                    answer.IsOn = !answer.IsOn;
                    break;
                case SurveyQuestionType.Radio:
                case SurveyQuestionType.HiddenComment:
                    foreach (var item in _answers)
                    {
                        item.IsOn = item.Id == answer.Id;
                    }
                    break;
                case SurveyQuestionType.CommentOnly:
                    answer.IsOn = true;
                    break;
            }
            RaisePropertyChanged("IsNextBtnEnabled");
        }

        private void UpdateButton()
        {
            RaisePropertyChanged("IsNextBtnEnabled");
        }

        public void SendAnswer()
        {
            // One SubmitedAnswer is made for each switched-on widget. If none is on, an empty list
            // is sent.
            var answer = new SubmitedAnswers { Answers = new List<SubmitedAnswer>() };

            foreach (var curAns in _answers)
            {
                if (curAns.IsOn)
                    answer.Answers.Add(new SubmitedAnswer
                    {
                        UserId = Game.State.StartUserInfo.UserId.Id,
                        SurveyId = _survey.Id,
                        QuestionId = _currentQuestion.Id,
                        AnswerId = curAns.Id,
                        Comment = _currentQuestion.QuestionType == SurveyQuestionType.HiddenComment ? _defaultInput.Comment : curAns.Comment
                    });
            }
            
            Game.Rpc
                .CreateSubmitedAnswers(answer)
                .Then(res =>
                    {
                        // When the server rejects the answers the index does not move and the same
                        // question stays shown.
                        if (!res.Result) 
                            return;

                        _surveyIndex ++;
                        FillSurvey(_survey);
                    });
        }

        public void CompleteSurvey()
        {
            // The flag is cleared before the reply arrives, whatever the server answers.
            Game.State.HaveSurvey = false;
            SendAnswer();
        }
        
        #endregion
    }
}
