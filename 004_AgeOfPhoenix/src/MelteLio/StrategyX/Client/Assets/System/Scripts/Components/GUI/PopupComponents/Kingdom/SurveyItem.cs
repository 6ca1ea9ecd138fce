/*
 * Shows one survey answer as a row, optionally with a free-text comment field. Init binds it to a
 * SurveyQuestionAnswerEntry and to optional click and input callbacks. Null data shows the
 * localized custom-answer title and disables the comment field. OnInput stores the typed text,
 * notifies the comment and remaining-character bindings, and calls the input callback. IsOn holds
 * selection and rebinds on change, and Clear resets the row for reuse.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine.UI.Extensions;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class SurveyItem : APropertyBindableBehaviour
    {
        [SerializeField] private InputFieldEx _input;

        /// <summary>
        /// Shows the remaining characters; for example, a limit of 200 with 45 typed shows "155".
        /// </summary>
        [Bindable] private string CharLeft => (_input.characterLimit - _input.text.Length).ToString();
        [Bindable]
        private string Description => _data == null ? ScriptLocalization.Get("SurveyCustomAnswerTitle") : _data.Description;

        [Bindable]
        public bool CommentEnable => _data != null && Convert.ToBoolean(_data.CommentEnable);

        [Bindable] public bool IsEmpty => _comment.IsNullOrEmpty();

        [Bindable]
        public string Comment
        {
            get => _comment;
            // The setter raises no change notification; OnInput is the path that notifies.
            set => this._comment = value;
        }

        [Bindable]
        public bool IsOn
        {
            get => this._active;
            set
            {
                this._active = value;
                RebindAll();
            }
        }

        /// <summary>
        /// Reads _data directly, so it throws after Clear or Init with null.
        /// </summary>
        public uint Id => _data.Id;
        private SurveyQuestionAnswerEntry _data;

        private bool _active;
        private Action _onClick;
        private Action _onInput;
        private string _comment = string.Empty;

        public void Init(SurveyQuestionAnswerEntry data, Action onClickAction=null, Action onInputAction=null)
        {
            // Resets the stored comment but, unlike Clear, leaves the input field's text as it is.
            this._comment=string.Empty;
            _data = data;
            _onClick = onClickAction;
            _onInput = onInputAction;
            MakeBindReadyAndRebindAll();
        }

        public void Clear()
        {
            // Clear resets the row for reuse and drops both handlers until Init sets them again.
            this._comment=string.Empty;
            this._data = null;
            _onClick = null;
            _onInput = null;
            if (this._input != null)
            {
                _input.text = string.Empty;
            }
            RebindAll();
        }

        public void OnInput(string text)
        {
            _comment = text;

            RaisePropertyChanged(nameof(Comment));
            RaisePropertyChanged(nameof(CharLeft));

            if (_onInput != null)
                _onInput();
        }

        public void Click()
        {
            if (_onClick != null)
                _onClick();
        }
    }
}
