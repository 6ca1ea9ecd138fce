/*
 * Runs an in-game console as a Unity component that takes over Debug's log handler on wake and
 * stores formatted log calls in a 1000-entry ring buffer, while still passing them to the earlier
 * handler. Messages from AddMessage, AddWarning, AddError, LogFormat or the Application log event
 * all reach AddEntry, which writes one slot and redraws the pooled message widgets when the object
 * is active. FillMessages turns the scroll offset into ring positions and places widgets on fixed
 * 64-unit rows. Entered lines are trimmed, kept in a history that the up and down buttons walk,
 * and split into space-separated arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.Api.UnityLibrary;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

namespace MelteLio.StrategyX.Client.Imported_Systems.Console
{
	public class GameConsole : MonoBehaviour, ILogHandler
	{
		/// <summary>
		/// Shows the commands that begin with the trimmed input as one message, with the names
		/// joined by newlines in its details; empty input, a null list or an empty list adds
		/// nothing.
		/// </summary>
		public void TabButtonClick()
		{
			string enteredText = _inputField.text;
			enteredText = enteredText.Trim();

			// no entered text
			if (enteredText == string.Empty)
			{
				return;
			}

			List<string> commands = GetCommandsList(enteredText);
			if (commands == null || commands.Count == 0)
			{
				return;
			}
			string text = string.Join("\n", commands.ToArray());
			AddMessage("Commands that start with '" + enteredText + "' : ", text, true);
		}

		public void UpButtonClick()
		{
			string historyText = GetPrevHistory();
			if (historyText == string.Empty)
			{
				return;
			}
			_inputField.text = historyText;
		}

		public void DownButtonClick()
		{
			// Past the newest item GetNextHistory returns empty, so the field keeps its current
			// text instead of being cleared.
			string historyText = GetNextHistory();
			if (historyText == string.Empty)
			{
				return;
			}
			_inputField.text = historyText;
		}

		public void EnterButtonClick()
		{
			// Only a fully empty field is skipped; whitespace-only text reaches ExecuteCommand,
			// which trims it.
			string inputText = _inputField.text;
			// no entered text
			if (inputText == string.Empty)
			{
				return;
			}
			ExecuteCommand(inputText);
			_inputField.text = string.Empty;
		}


		public bool ExecuteCommand(string input)
		{
			input = input.Trim();
			// History is recorded before the line is split, so every entered line can be recalled.
			AppendHistory(input);

			string[] inputArguments = input.Split(' ');
			var arguments = new List<string>();

			// Piece 0 is the command name, so arguments start at 1; repeated spaces give empty
			// pieces that are dropped, e.g. "spawn  a b" yields a and b.
			for (int i = 1; i < inputArguments.Length; i++)
			{
				if (!string.IsNullOrEmpty(inputArguments[i]))
				{
					arguments.Add(inputArguments[i]);
				}
			}

			return true;
		}



		public List<string> GetCommandsList(string startWith = "")
		{
			return null;
		}

		public string GetPrevHistory()
		{
			// The cursor runs from 0 to Count; at 0 there is nothing older to return.
			if (_historyIndex <= 0)
			{
				return string.Empty;
			}

			_historyIndex--;
			return _enteredCommandsHistory[_historyIndex];
		}

		public string GetNextHistory()
		{
			// With 3 items the cursor stops at 2; from 3, the value right after AppendHistory,
			// this also returns empty.
			if (_historyIndex >= _enteredCommandsHistory.Count - 1)
			{
				return string.Empty;
			}

			_historyIndex++;
			return _enteredCommandsHistory[_historyIndex];
		}

		private void Awake()
		{
			// The earlier handler is kept so LogFormat and LogException can forward to it and
			// OnDestroy can restore it.
			_defaultLogHandler = Debug.logger.logHandler;
			Debug.logger.logHandler = this;

			for (int i = 0; i < _messageObjects.Length; i++)
			{
				_messageObjects[i].gameObject.SetActive(false);
			}
		}

		private void OnEnable()
		{
			_inputField.text = string.Empty;
			_scrollToEnd = true;
			FillMessages(true);

			// TestTools is created here on first enable; Update calls it every frame and so
			// depends on this having run.
			if (_testTools == null)
			{
				_testTools = new TestTools();
			}
			_testTools.OnEnable();
		}

		private void OnDestroy()
		{
			Application.logMessageReceived -= LogHandler;
			Debug.logger.logHandler = _defaultLogHandler;
			if (_writer != null)
			{
				_writer.Close();
			}
		}

		private void AppendHistory(string command)
		{
			_enteredCommandsHistory.Add(command);
			// The cursor sits one past the newest item, so the next Up press returns the last
			// entered command.
			_historyIndex = _enteredCommandsHistory.Count;
		}

		public void AddMessage(string message, string details = "", bool showDetails = false)
		{
			AddMessageToContainer(LogType.Log, message, details, showDetails);
		}

		public void AddWarning(string message, string details = "", bool showDetails = false)
		{
			AddMessageToContainer(LogType.Warning, message, details, showDetails);
		}

		public void AddError(string message, string details = "", bool showDetails = false)
		{
			AddMessageToContainer(LogType.Error, message, details, showDetails);
		}

		private void AddEntry(LogType type, string message, string details = "", bool showDetails = false)
		{
			int len = _entires.Length;
			// i is the slot after the newest entry; when the ring is full it wraps onto the
			// oldest, which is then overwritten and _start moves on, e.g. _start 0 and _count 1000
			// give i 0 and _start 1.
			int i = (_start + _count) % len;
			_count = Math.Min(_count + 1, len);

			if (i == _start && _count == len)
			{
				_start = (_start + 1) % len;
			}

			_entires[i].Type = type;
			_entires[i].Message = message;
			_entires[i].Details = details;
			_entires[i].ShowDetails = showDetails;

			_filteredCount++;

			// Redraws only while visible; OnEnable redraws on its own when shown again.
			if (gameObject.activeInHierarchy)
			{
				FillMessages(true);
			}
		}

		public void Clear()
		{
			// Only the ring positions are reset; old entry data stays in the array until
			// overwritten, and command history is untouched.
			_start = 0;
			_count = 0;
			_filteredCount = 0;

			FillMessages(true);
		}

		public void Close()
		{
			gameObject.SetActive(false);
		}

		private void FillMessages(bool resetPosition)
		{
			// Converts the content's vertical offset into the first visible row, e.g. y 200 over
			// rows of 64 gives row 3.
			int scrollPosInMessages = Math.Abs((int)(_scrollView.transform.localPosition.y / MessageHeight));
			float posX = _messageObjects[0].transform.localPosition.x;
			int i = 0;

			for (; i < _messageObjects.Length && i < _count - scrollPosInMessages; i++)
			{
				int entryIndex = GetRecursiveEntryIndex(scrollPosInMessages + i);
				_messageObjects[i].SetValue("Message", _entires[entryIndex].Message);
				// Row n is centred at -(n*64+32), so row 3 sits at -224.
				_messageObjects[i].transform.localPosition = new Vector3(posX, (scrollPosInMessages + i) * -MessageHeight - MessageHeight / 2);
				_messageObjects[i].gameObject.SetActive(true);
			}

			// Widgets left over after the visible entries are hidden.
			for (int j = i; j < _messageObjects.Length; j++)
			{
				_messageObjects[j].gameObject.SetActive(false);
			}

			if (resetPosition && _scrollDownEnabled)
			{
				ScrollToEnd();
			}
		}

		private int GetRecursiveEntryIndex(int index)
		{
			// Maps a position counted from the oldest entry to an array slot; before the ring
			// fills _start stays 0, and once full _count equals the array length, so the result
			// wraps around the ring.
			return (_start + index) % _count;
		}

		internal void UpdateDescription(ref Entry entry)
		{
			// The description panel stays hidden only for a non-null, single-line message with no
			// details.
			if (entry.Message != null && !entry.Message.Contains("\n") && string.IsNullOrEmpty(entry.Details))
			{
				_descritpionObject.SetActive(false);
			}
			else
			{
				_descritpionObject.SetActive(true);
			}

			if (entry.Details == null)
			{
				return;
			}

			// too many symbols - text wouldnt fit unity label - raises exception
			if (entry.Details.Length > 16384)
			{
				// Keeps the first 16377 detail characters plus a newline and three dots.
				_descritpionLabel.text = entry.Message + "\n\n" + entry.Details.Substring(0, 16377) + "\n...";
			}
			else
			{
				_descritpionLabel.text = entry.Message + "\n\n" + entry.Details;
			}
		}

		private void LogHandler(string message, string stacktrace, LogType type)
		{
			AddMessageToContainer(type, message, stacktrace);
		}

		/// <summary>
		/// Opens log.txt under persistentDataPath in append mode on first use and writes a start
		/// banner; each call then appends time, type, text and stack trace and flushes, so each
		/// entry reaches the file at once.
		/// </summary>
		private void HandleFileLog(string condition, string stackTrace, LogType type)
		{
			if (_writer == null)
			{
				_writer = File.AppendText(Path.Combine(Application.persistentDataPath, "log.txt"));
				_writer.Write("\n\n=============== Game started ================\n\n");
			}

			var log = String.Format("\n {0} {1} \n {2}\n {3}", DateTime.Now, type, condition, stackTrace);
			_writer.Write(log);
			_writer.Flush();
		}

		private void AddMessageToContainer(LogType type, string message, string details = "", bool showDetails = false)
		{
			AddEntry(type, message, details, showDetails);
		}

		public void ApplyFilter()
		{
			_filteredCount = 0;

			for (var i = 0; i < _count; i++)
			{
				int j = GetRecursiveEntryIndex(i);
			}

			FillMessages(true);
		}

		private void ScrollToEnd()
		{
		}

		private bool CheckArguments(string[] args, int amount)
		{
			if (args.Length != amount)
			{
				return false;
			}

			return true;
		}

		public void ToggleDescription(GenericBindableWidget message)
		{
		
		}

		public void HideDescription()
		{
			_descritpionObject.SetActive(false);
		}

		public void RegisterLogHandler()
		{
			Application.logMessageReceived += LogHandler;
		}

		/// <summary>
		/// The console gets the formatted text first; the previous handler still receives the raw
		/// format and arguments.
		/// </summary>
		public void LogFormat(LogType logType, Object context, string format, params object[] args)
		{
			AddMessageToContainer(logType, String.Format(format, args));
			_defaultLogHandler.LogFormat(logType, context, format, args);
		}

		public void LogException(Exception exception, Object context)
		{
			// Exceptions are only forwarded and do not enter the console ring.
			_defaultLogHandler.LogException(exception, context);
		}

		internal struct Entry
		{
			public LogType Type;
			public string Message;
			public string Details;
			public bool ShowDetails;
		}

		/// <summary>
		/// One row's height in local units, used both to turn scroll offset into rows and to place
		/// widgets.
		/// </summary>
		const float MessageHeight = 64f;

		[SerializeField] InputField _inputField;

		[SerializeField]
		[Group("Content")]
		ScrollRect _scrollView;

		[SerializeField] Transform _contentContainer;

		[SerializeField] GenericBindableWidget[] _messageObjects;
		[Group("Description")]
		[SerializeField]
		ScrollRect _descriptionScrollView;
		[SerializeField] Text _descritpionLabel;
		[SerializeField] GameObject _descritpionObject;

		[SerializeField] GameObject _comboBoxDropDown;
		bool _isInit;

		readonly List<string> _enteredCommandsHistory = new List<string>();
		int _historyIndex;
		ILogHandler _defaultLogHandler;
		/// <summary>
		/// Fixed capacity; when full, each new entry replaces the oldest.
		/// </summary>
		readonly Entry[] _entires = new Entry[1000];
		int _start;
		int _count;
		int _filteredCount;
		bool _scrollToEnd;
		bool _scrollDownEnabled;
		float _lastYPosition;

		TestTools _testTools;
		StreamWriter _writer;

		public void InitConsole()
		{
			_isInit = true;
		}

		private void LateUpdate()
		{
			_lastYPosition = _scrollView.transform.localPosition.y;
		}

		void Update()
		{
			_testTools.Update();
		}
	}
}
