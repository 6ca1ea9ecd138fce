using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// Keeps the pages of reports the mail screens have loaded (personal, alliance mates' and
	/// system reports) and the unread counters, and tells listeners when a report arrives or the
	/// counters change. Pages are fetched from the server on request; the counters come from the
	/// full state and from the report notifications.
	/// </summary>
	public class ReportsManager
	{
		/// <summary>
		/// Which list a report belongs to: the player's own, the alliance mates', or the system reports.
		/// </summary>
		public enum ReportType
		{
			normal,
			alliance,
			system
		}

		/// <summary>
		/// Report kinds above this value (event, alliance, hall and satellite notices) are system
		/// reports; the ones below are battle and march reports.
		/// </summary>
		private const int LastPersonalReportKind = 1000;

		private readonly List<ReportWrapperWithId> _personalReportsCache = new List<ReportWrapperWithId>();
		private readonly List<ReportWrapperWithId> _allianceReportsCache = new List<ReportWrapperWithId>();
		private readonly List<ReportWrapperWithId> _systemReportsCache = new List<ReportWrapperWithId>();
		private readonly Signal<ulong, ReportType> _onNewReportAdded;
		private readonly Signal _onUnreadReportsChanged;
		private uint _unreadReports;
		private uint _unreadSystemReports;

		public ReportsManager(Lifetime lifetime)
		{
			_onNewReportAdded = new Signal<ulong, ReportType>(lifetime);
			_onUnreadReportsChanged = new Signal(lifetime);
		}

		public List<ReportWrapperWithId> PersonalReportsCache
		{
			get { return _personalReportsCache; }
		}

		public List<ReportWrapperWithId> AllianceReportsCache
		{
			get { return _allianceReportsCache; }
		}

		public List<ReportWrapperWithId> SystemReportsCache
		{
			get { return _systemReportsCache; }
		}

		public uint UnreadReports
		{
			get { return _unreadReports; }
		}

		public uint UnreadSystemReports
		{
			get { return _unreadSystemReports; }
		}

		public uint UnreadReportsTotal
		{
			get { return _unreadReports + _unreadSystemReports; }
		}

		public void SetState(ReportStats stats)
		{
			_unreadReports = stats.UnreadReports;
			_unreadSystemReports = stats.UnreadSystemReports;
		}

		public void ClearCache(ReportType type)
		{
			GetCache(type).Clear();
		}

		/// <summary>
		/// Asks the server for count reports from offset on and puts them at that offset in the
		/// matching cache, replacing what was loaded there before, so asking for a page again
		/// refreshes it instead of adding it twice.
		/// </summary>
		public IUnityTask<ReportContainer> LoadReports(ReportType type, int offset, int count)
		{
			var request = new ReportRangeRequest { StartOffset = offset, Limit = count };
			IUnityTask<ReportContainer> task;
			switch (type)
			{
				case ReportType.system:
					task = Game.Rpc.GetSystemReports(request);
					break;
				case ReportType.alliance:
					task = Game.Rpc.GetMyAllianceMatesReports(request);
					break;
				default:
					task = Game.Rpc.GetReports(request);
					break;
			}

			return task.Then(container =>
			{
				var cache = GetCache(type);
				if (offset < cache.Count)
					cache.RemoveRange(offset, Math.Min(count, cache.Count - offset));
				cache.InsertRange(Math.Min(offset, cache.Count), container.Reports);
			});
		}

		public IUnityTask<BoolAck> MarkAsRead(ReportWrapperWithId report)
		{
			return Game.Rpc.MarkReportAsRead(new ReportId { Id = report.ReportId }).Then(ack =>
			{
				if (!ack.Result)
					return;
				SetRead(report);
				_onUnreadReportsChanged.Fire();
			});
		}

		public IUnityTask<BoolAck> MarkReportsAsRead(List<ulong> reportIds)
		{
			return Game.Rpc.MarkReportsAsRead(new ReportIds { Ids = reportIds }).Then(ack =>
			{
				if (!ack.Result)
					return;
				foreach (var id in reportIds)
				{
					SetRead(FindReport(id));
				}
				_onUnreadReportsChanged.Fire();
			});
		}

		public IUnityTask<BoolAck> DeleteReport(ReportWrapperWithId report)
		{
			return Game.Rpc.DeleteReport(new ReportId { Id = report.ReportId }).Then(ack =>
			{
				if (!ack.Result)
					return;
				RemoveReport(report.ReportId);
				_onUnreadReportsChanged.Fire();
			});
		}

		public IUnityTask<BoolAck> DeleteReports(List<ulong> reportIds, ReportType type)
		{
			return Game.Rpc.DeleteReports(new ReportIds { Ids = reportIds }).Then(ack =>
			{
				if (!ack.Result)
					return;
				var cache = GetCache(type);
				foreach (var id in reportIds)
				{
					var report = cache.Find(r => r.ReportId == id);
					if (report == null)
						continue;
					SetRead(report);
					cache.Remove(report);
				}
				_onUnreadReportsChanged.Fire();
			});
		}

		public void ListenNewReportAdded(Lifetime lifetime, Action<ulong, ReportType> action)
		{
			_onNewReportAdded.Subscribe(lifetime, action);
		}

		public void ListenUnreadReportsChanged(Lifetime lifetime, Action action)
		{
			_onUnreadReportsChanged.Subscribe(lifetime, action);
		}

		/// <summary>
		/// Takes the new counters at once, then fetches the report and puts it at the top of its
		/// cache before telling listeners, so they find it there.
		/// </summary>
		public void ReportAcquired(ReportAcquiredNotification notification)
		{
			UnreadReportsCountChanged(notification.ReportStats);

			var type = notification.ReportKind > LastPersonalReportKind ? ReportType.system : ReportType.normal;
			Game.Rpc.GetReport(new ReportId { Id = notification.ReportId }).Then(report =>
			{
				var cache = GetCache(type);
				if (report != null && !cache.Exists(r => r.ReportId == report.ReportId))
					cache.Insert(0, report);
				_onNewReportAdded.Fire(notification.ReportId, type);
			});
		}

		public void UnreadReportsCountChanged(ReportStats stats)
		{
			SetState(stats);
			_onUnreadReportsChanged.Fire();
		}

		private List<ReportWrapperWithId> GetCache(ReportType type)
		{
			switch (type)
			{
				case ReportType.system:
					return _systemReportsCache;
				case ReportType.alliance:
					return _allianceReportsCache;
				default:
					return _personalReportsCache;
			}
		}

		private ReportWrapperWithId FindReport(ulong reportId)
		{
			return _personalReportsCache.Find(r => r.ReportId == reportId)
			       ?? _systemReportsCache.Find(r => r.ReportId == reportId)
			       ?? _allianceReportsCache.Find(r => r.ReportId == reportId);
		}

		/// <summary>
		/// Marks a report read and takes it off its unread counter; a null report (not in any
		/// cache) changes nothing.
		/// </summary>
		private void SetRead(ReportWrapperWithId report)
		{
			if (report == null || report.IsRead)
				return;
			report.IsRead = true;

			if (report.Report.ReportKind > LastPersonalReportKind)
			{
				if (_unreadSystemReports > 0)
					_unreadSystemReports--;
			}
			else if (_unreadReports > 0)
			{
				_unreadReports--;
			}
		}

		private void RemoveReport(ulong reportId)
		{
			foreach (var cache in new[] { _personalReportsCache, _allianceReportsCache, _systemReportsCache })
			{
				var report = cache.Find(r => r.ReportId == reportId);
				if (report == null)
					continue;
				SetRead(report);
				cache.Remove(report);
			}
		}
	}
}
