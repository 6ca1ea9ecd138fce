/*
 * Describes a running timer as start and finish tick values plus accumulated boost seconds, and
 * computes its remaining time and progress. The boost is never subtracted from the stored finish
 * time; RealFinishTime subtracts BoostSeconds on each read, and SecondsToFinish, PercentsCompleted
 * and Progress build on that effective finish. OverallTime measures the full span from start to
 * stored finish, so a boost shortens the remaining time without shrinking the denominator.
 * ApplyBoost is the extension that changes a timer after creation.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Common.ResourceSystem;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="TimerInfo"), XmlType(TypeName="TimerInfo")]
    public class TimerInfo : ITimerInfo, IExtensible
    {
        private TimerId _Id;
        private long _StartTime;
        private long _FinishTime;
        private ulong _BoostSeconds;
        private TimerKind _TimerKind;
        private IExtension extensionObject;

        /// <summary>
        /// Every constructor leaves BoostSeconds at zero; the LocalTicks and string overloads
        /// funnel into this one after taking .Ticks or wrapping the string in a TimerId.
        /// </summary>
        public TimerInfo(TimerId id, long startTime, long finishTime, TimerKind timerKind)
        {
            _Id = id;
            _StartTime = startTime;
            _FinishTime = finishTime;
            _TimerKind = timerKind;
        }

        public TimerInfo(string id, long startTime, long finishTime, TimerKind timerKind) : this(new TimerId(id), startTime, finishTime, timerKind)
        {}

        public TimerInfo(TimerId id, LocalTicks startTime, LocalTicks finishTime, TimerKind timerKind) : this(id, startTime.Ticks, finishTime.Ticks, timerKind)
        {}

        public TimerInfo(string id, LocalTicks startTime, LocalTicks finishTime, TimerKind timerKind) : this(new TimerId(id), startTime.Ticks, finishTime.Ticks, timerKind)
        {}

        /// <summary>
        /// Parameterless constructor required by XmlSerializer and used by protobuf when
        /// deserializing.
        /// </summary>
        public TimerInfo()
        {}

        /// <summary>
        /// Timer kinds accepted for boosting; ApplyBoost itself does not consult this set.
        /// </summary>
        public static readonly HashSet<TimerKind> BoostableTimers = new HashSet<TimerKind>
        {
            TimerKind.BuildTimer, TimerKind.TrainTimer, TimerKind.ResearchTimer,
            TimerKind.MarchTimer, TimerKind.CraftTimer, TimerKind.HealTimer,
            TimerKind.FuseTimer, TimerKind.DailyQuestTimer, TimerKind.BeastsTrainTimer
        };

        /// <summary>
        /// Subset of BoostableTimers: every kind here also appears in that set.
        /// </summary>
        public static readonly HashSet<TimerKind> FreeBoostableTimers = new HashSet<TimerKind>
        {
            TimerKind.BuildTimer, TimerKind.ResearchTimer, TimerKind.CraftTimer,
            TimerKind.HealTimer, TimerKind.FuseTimer
        };

        public override string ToString()
        {
            return $"{nameof(Id)}: {Id}, {nameof(StartTime)}: {StartTime}, {nameof(FinishTime)}: {FinishTime}, {nameof(BoostSeconds)}: {BoostSeconds}, {nameof(TimerKind)}: {TimerKind}";
        }

        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public TimerId Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "StartTime", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("StartTime", Order = 2)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "FinishTime", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("FinishTime", Order = 3)]
        public long FinishTime
        {
            get { return _FinishTime; }
            set { _FinishTime = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = "BoostSeconds", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("BoostSeconds", Order = 4)]
        public ulong BoostSeconds
        {
            get { return _BoostSeconds; }
            set { _BoostSeconds = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = "TimerKind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("TimerKind", Order = 5)]
        public TimerKind TimerKind
        {
            get { return _TimerKind; }
            set { _TimerKind = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    public static class TimerInfoEx
    {
        /// <summary>
        /// Example: finish at start + 600 s, 100 boost seconds and now at start + 200 s give a real
        /// finish at start + 500 s and 300 seconds left. Past the real finish the negative span is
        /// clamped to 0, and the cast drops any fraction, so 2.7 s becomes 2.
        /// </summary>
        public static ulong SecondsToFinish<T>(this T timerInfo, LocalTicks currentTicks) where T : ITimerInfo
        {
            var timespan = timerInfo.RealFinishTime().Subtract(currentTicks);

            return (ulong)(timespan.TotalSeconds < 0 ? 0 : timespan.TotalSeconds);
        }

        public static LocalTicks RealFinishTime<T>(this T timerInfo) where T : ITimerInfo
        {
            return new LocalTicks(timerInfo.FinishTime).SubtractSeconds(timerInfo.BoostSeconds);
        }

        /// <summary>
        /// The check below never fires since the value is unsigned. A zero-length timer counts as
        /// fully completed.
        /// </summary>
        public static long PercentsCompleted<T>(this T timerInfo, TimeSource timeSource) where T : ITimerInfo
        {
            // Whole seconds left before the boosted finish; the division below runs in double
            // because overallTime is a double, so 300 / 600 yields 0.5 rather than 0.
            var boostSecondsToFinish = timerInfo.SecondsToFinish(timeSource.Now);
            if (boostSecondsToFinish < 0)
                boostSecondsToFinish = 0;

            var overallTime = timerInfo.OverallTime();
            if (overallTime == 0)
                return 100;

            // Continuing the example: (1 - 300 / 600) * 100 = 50, truncated toward zero by the
            // cast.
            return (long) ((1 - boostSecondsToFinish / overallTime) * 100);
        }

        /// <summary>
        /// Same ratio as PercentsCompleted, but in double and without rounding the remaining time
        /// to whole seconds, so the example yields 0.5. The lower end is not clamped: if Now
        /// precedes StartTime, the remaining time exceeds the span and the result falls below 0.
        /// </summary>
        public static double Progress<T>(this T timerInfo, TimeSource timeSource) where T : ITimerInfo
        {
            var realFinishTime = new LocalTicks(timerInfo.FinishTime).SubtractSeconds(timerInfo.BoostSeconds);
            var difference = realFinishTime.Subtract(timeSource.Now);
            var totalSeconds = difference.TotalSeconds < 0 ? 0 : difference.TotalSeconds;
            var overallTime = OverallTime(timerInfo);
            if (overallTime == 0)
                return 1;

            return 1 - totalSeconds / overallTime;
        }

        /// <summary>
        /// Span from StartTime to the stored FinishTime, ignoring boosts; 600 in the example.
        /// </summary>
        public static double OverallTime<T>(this T timerInfo) where T : ITimerInfo
        {
            var overallTime = new LocalTicks(timerInfo.FinishTime);
            overallTime = overallTime.Subtract(new LocalTicks(timerInfo.StartTime));

            return overallTime.TotalSeconds;
        }

        /// <summary>
        /// Span minus BoostSeconds, 600 - 100 = 500 in the example; constrained to TimerInfo rather
        /// than ITimerInfo.
        /// </summary>
        public static double OverallTimeExcludingBoostSeconds<T>(this T timerInfo) where T : TimerInfo
        {
            var overallTime = new LocalTicks(timerInfo.FinishTime);
            overallTime = overallTime.Subtract(new LocalTicks(timerInfo.StartTime)).Subtract(TimeSpan.FromSeconds(timerInfo.BoostSeconds));

            return overallTime.TotalSeconds;
        }

        /// <summary>
        /// Boosts accumulate: two calls with 60 each add 120 to BoostSeconds, moving RealFinishTime
        /// two minutes earlier.
        /// </summary>
        public static void ApplyBoost(this TimerInfo timerInfo, ulong boostSeconds)
        {
            timerInfo.BoostSeconds += boostSeconds;
        }
    }
}
