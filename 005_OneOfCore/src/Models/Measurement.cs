using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Core.Models.Measurements;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    public class Measurement : Observable, IEntity
    {
        /// <summary>
        ///     Guards the points of every measurement between the threads that add and save them
        /// </summary>
        public static readonly SemaphoreSlim locker = new SemaphoreSlim(1, 1);

        public static Measurement CreateDefault(ParameterSet parameterSet)
        {
            var now = DateTime.Now;
            var measurement = new Measurement
            {
                ParameterSet = parameterSet,
                StartTime = now,
                StartTimeUtc = now.ToUniversalTime(),
            };
            // One oriented measurement for every position from the start: once saved, the saving marks them modified
            foreach (DevicePosition position in Enum.GetValues(typeof(DevicePosition)))
                measurement.OrientedMeasurements.Add(new OrientedMeasurement { Position = position, Measurement = measurement });
            return measurement;
        }

        public event EventHandler MeasurementStopped;

        public event EventHandler<Point> NewDataPointAdded;

        [Key]
        public int Id { get; set; }

        public int? WatchId { get; set; }

        [JsonIgnore]
        public Watch Watch { get; set; }

        public int? DeviceId { get; set; }

        public Device Device { get; set; }

        public int? SequenceId { get; set; }

        public Sequence Sequence { get; set; }

        public int? MeasurementsDisplayParameterSetId { get; set; }

        public MeasurementsDisplayParameterSet MeasurementsDisplayParameterSet { get; set; }

        public List<OrientedMeasurement> OrientedMeasurements { get; set; } = new List<OrientedMeasurement>();

        public List<MeasurementsParameterSet> MeasurementsParameterSets { get; set; } = new List<MeasurementsParameterSet>();

        public List<Point> Points { get; set; } = new List<Point>();

        public List<MeasurementAnnotationResult> MeasurementAnnotationResults { get; set; } = new List<MeasurementAnnotationResult>();

        public DateTime StartTime { get; set; }

        public DateTime StartTimeUtc { get; set; }

        private int _duration;
        public int Duration
        {
            get => _duration;
            set => Set(ref _duration, value);
        }

        public MeasurementEndStatus EndStatus { get; set; }

        public double AverageAccuracy { get; set; }
        public double AverageAmplitude { get; set; }
        public double AverageBeatError { get; set; }

        public double DeviationAccuracy { get; set; }
        public double DeviationAmplitude { get; set; }
        public double DeviationBeatError { get; set; }

        public double DeltaAccuracy { get; set; }
        public double DeltaAmplitude { get; set; }
        public double DeltaBeatError { get; set; }

        public double? DVHAccuracy { get; set; }
        public double? DVHAmplitude { get; set; }
        public double? Di { get; set; }

        #region Runtime

        [NotMapped]
        public string Name { get; set; }

        private bool _isRunning;
        [NotMapped]
        public bool IsRunning
        {
            get => _isRunning;
            set => Set(ref _isRunning, value);
        }

        /// <summary>
        ///     Nothing is left to save of this measurement
        /// </summary>
        [NotMapped]
        public bool IsFullSaved { get; set; }

        /// <summary>
        ///     The parameter set the measurement runs with
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public ParameterSet ParameterSet { get; set; }

        [NotMapped]
        [JsonIgnore]
        public MeasurementsParameterSet CurrentMeasurementsParameterSet { get; set; }

        /// <summary>
        ///     The settings the measurement ran with last
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public MeasurementsParameterSet MeasurementsParameterSet =>
            CurrentMeasurementsParameterSet ?? MeasurementsParameterSets?.FirstOrDefault(p => p.IsActive) ?? MeasurementsParameterSets?.LastOrDefault();

        /// <summary>
        ///     The oriented measurements whose position the criteria show
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public List<OrientedMeasurement> ActiveOrientedMeasurements
        {
            get
            {
                var displayList = ParameterSet?.DisplayParameterSet?.OrientationDisplayList ?? MeasurementsDisplayParameterSet?.OrientationDisplayList;
                return OrientedMeasurements.Where(o => displayList == null || displayList.IsEnabled(o.Position)).ToList();
            }
        }

        [NotMapped]
        [JsonIgnore]
        public IEnumerable<Point> AllOmPoints => OrientedMeasurements.SelectMany(o => o.Points).ToList();

        [NotMapped]
        public int AverageDuration { get; private set; }

        [NotMapped]
        public int DeviationDuration { get; private set; }

        [NotMapped]
        public int DeltaDuration { get; private set; }

        private Point _lastPoint;

        #endregion

        /// <summary>
        ///     Files the point under the oriented measurement of its position, which gets the time
        ///     since the previous point, and recomputes the results
        /// </summary>
        public async Task Add(Point point)
        {
            await locker.WaitAsync();
            try
            {
                var om = OrientedMeasurements.FirstOrDefault(o => o.Position == point.Position);
                if (om == null)
                {
                    om = new OrientedMeasurement { Position = point.Position, Measurement = this };
                    OrientedMeasurements.Add(om);
                }

                if (_lastPoint != null && point.Timestamp > _lastPoint.Timestamp)
                    om.Duration += (int)(point.Timestamp - _lastPoint.Timestamp);
                _lastPoint = point;

                point.Measurement = this;
                point.OrientedMeasurement = om;
                om.Points.Add(point);
                om.NewPoints.Add(point);
                om.AverageAccuracy = om.Points.Average(p => p.Accuracy);
                om.AverageAmplitude = om.Points.Average(p => p.Amplitude);
                om.AverageBeatError = om.Points.Average(p => p.BeatError);

                Duration = OrientedMeasurements.Sum(o => o.Duration);
            }
            finally
            {
                locker.Release();
            }

            RefreshActiveOrientedMeasurements();
            NewDataPointAdded?.Invoke(this, point);
        }

        public void Stop()
        {
            IsRunning = false;
            MeasurementStopped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        ///     Recomputes the results over the positions the criteria show and tells the views
        /// </summary>
        public void RefreshActiveOrientedMeasurements()
        {
            var active = ActiveOrientedMeasurements;
            (AverageAccuracy, DeviationAccuracy, DeltaAccuracy) = Statistics(active.Select(o => o.AverageAccuracy));
            (AverageAmplitude, DeviationAmplitude, DeltaAmplitude) = Statistics(active.Select(o => o.AverageAmplitude));
            (AverageBeatError, DeviationBeatError, DeltaBeatError) = Statistics(active.Select(o => o.AverageBeatError));
            RecomputeDurationMetadata();
            OnPropertyChanged(string.Empty);
        }

        public void ActiveOrientedMeasurementsChanged()
        {
            RefreshActiveOrientedMeasurements();
        }

        /// <summary>
        ///     Mean, standard deviation and spread of the time spent in each shown position that has a reading
        /// </summary>
        public void RecomputeDurationMetadata()
        {
            var (average, deviation, delta) = Statistics(ActiveOrientedMeasurements.Select(o => o.AverageAccuracy.HasValue ? o.Duration : (double?)null));
            AverageDuration = (int)Math.Round(average);
            DeviationDuration = (int)Math.Round(deviation);
            DeltaDuration = (int)Math.Round(delta);
        }

        /// <summary>
        ///     One empty oriented measurement for each position either measurement has
        /// </summary>
        public void InitOrientedMeasurements(Measurement m0, Measurement m1)
        {
            OrientedMeasurements = m0.OrientedMeasurements.Concat(m1.OrientedMeasurements)
                .Select(o => o.Position)
                .Distinct()
                .Select(p => new OrientedMeasurement { Position = p, Measurement = this })
                .ToList();
        }

        /// <summary>
        ///     Makes this measurement the difference m1 - m0, position by position
        /// </summary>
        public void Isochronism(Measurement m0, Measurement m1)
        {
            if (OrientedMeasurements.Count == 0)
                InitOrientedMeasurements(m0, m1);

            foreach (var om in OrientedMeasurements)
            {
                var om0 = m0.OrientedMeasurements.FirstOrDefault(o => o.Position == om.Position);
                var om1 = m1.OrientedMeasurements.FirstOrDefault(o => o.Position == om.Position);
                om.AverageAccuracy = om1?.AverageAccuracy - om0?.AverageAccuracy;
                om.AverageAmplitude = om1?.AverageAmplitude - om0?.AverageAmplitude;
                om.AverageBeatError = om1?.AverageBeatError - om0?.AverageBeatError;
                om.Duration = Math.Min(om0?.Duration ?? 0, om1?.Duration ?? 0);
            }

            ActiveOrientedMeasurementsChanged();
        }

        public bool IsInTolerance(IDisplayParameterSetProperties criteria)
        {
            return criteria == null
                || (ActiveOrientedMeasurements.All(o => !o.IsAnyOutOfTol(criteria))
                    && IsAccuracyInTol(MeasurementValueType.Live, criteria)
                    && IsAmplitudeInTol(MeasurementValueType.Live, criteria)
                    && IsBeatErrorInTol(MeasurementValueType.Live, criteria));
        }

        /// <summary>
        ///     Live checks the average, the deviation and the delta together
        /// </summary>
        public bool IsAccuracyInTol(MeasurementValueType type, IDisplayParameterSetProperties criteria)
        {
            if (criteria == null)
                return true;

            var average = AverageAccuracy >= criteria.AccuracyAverageLimitMin && AverageAccuracy <= criteria.AccuracyAverageLimitMax;
            var deviation = DeviationAccuracy <= criteria.AccuracyDeviationLimit;
            var delta = DeltaAccuracy <= criteria.AccuracyDeltaLimit;
            return InTol(type, average, deviation, delta);
        }

        public bool IsAmplitudeInTol(MeasurementValueType type, IDisplayParameterSetProperties criteria)
        {
            if (criteria == null)
                return true;

            var average = AverageAmplitude >= criteria.AmplitudeAverageLimitMin && AverageAmplitude <= criteria.AmplitudeAverageLimitMax;
            var deviation = DeviationAmplitude <= criteria.AmplitudeDeviationLimit;
            var delta = DeltaAmplitude <= criteria.AmplitudeDeltaLimit;
            return InTol(type, average, deviation, delta);
        }

        public bool IsBeatErrorInTol(MeasurementValueType type, IDisplayParameterSetProperties criteria)
        {
            if (criteria == null)
                return true;

            var average = AverageBeatError <= criteria.BeatErrorAverageLimit;
            var deviation = DeviationBeatError <= criteria.BeatErrorDeviationLimit;
            var delta = DeltaBeatError <= criteria.BeatErrorDeltaLimit;
            return InTol(type, average, deviation, delta);
        }

        private static bool InTol(MeasurementValueType type, bool average, bool deviation, bool delta)
        {
            switch (type)
            {
                case MeasurementValueType.Average:
                    return average;
                case MeasurementValueType.StandardDeviation:
                    return deviation;
                case MeasurementValueType.Delta:
                    return delta;
                default:
                    return average && deviation && delta;
            }
        }

        /// <summary>
        ///     Mean, population standard deviation and max - min of the values present
        /// </summary>
        private static (double Average, double Deviation, double Delta) Statistics(IEnumerable<double?> values)
        {
            var present = values.Where(v => v.HasValue).Select(v => v.Value).ToList();
            if (present.Count == 0)
                return (0, 0, 0);

            var average = present.Average();
            var deviation = Math.Sqrt(present.Average(v => (v - average) * (v - average)));
            return (average, deviation, present.Max() - present.Min());
        }
    }
}
