using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using OneOf.Core.Models;
using Xunit;

namespace OneOf.Core.Tests
{
    public class RuleTests
    {
        [Fact]
        public void TrackedChangesAreListedOnlyWhileTrackingAndCanBeRejectedOrAccepted()
        {
            var watch = new Watch { Name = "before" };
            watch.Brand = "untracked";
            Assert.Empty(watch.GetChanges());

            watch.StartTracking();
            watch.Name = "first";
            watch.Name = "second";
            Assert.True(watch.IsChanged);
            Assert.Equal(new[] { ("Name", (object)"second") }, watch.GetChanges().Select(c => (c.PropertyName, c.NewValue)));
            Assert.True(watch.HasValueChanged(w => w.Name));

            watch.RejectChanges();
            Assert.Equal("before", watch.Name);
            Assert.False(watch.IsChanged);

            watch.Caliber = "c";
            watch.AcceptChanges();
            Assert.Empty(watch.GetChanges());
            Assert.Equal("c", watch.Caliber);
        }

        [Fact]
        public void ChangingAnOperationMarksItsTrackedSequenceChanged()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Pro);
            var loop = new Loop();
            var step = new StaticOperation();
            sequence.AddChild(loop);
            loop.AddChild(step);
            sequence.StartTracking();

            step.Duration = 45;

            Assert.True(sequence.IsChanged);
            Assert.Equal(45, sequence.Duration);
        }

        [Fact]
        public async Task OnlyOneParameterSetStaysDefault()
        {
            using var db = new Database();
            var first = ParameterSet.CreateDefault();
            first.IsDefault = true;
            await db.Save(() => db.Parameters.CreateAsync(first));
            var second = ParameterSet.CreateDefault();
            second.IsDefault = true;
            await db.Save(() => db.Parameters.CreateAsync(second));

            Assert.Equal(second.Id, (await db.Read(() => db.Parameters.GetDefault())).Id);
            Assert.False((await db.Read(() => db.Parameters.GetByIdAsync(first.Id))).IsDefault);
        }

        [Fact]
        public async Task MeasurementResultsCoverOnlyThePositionsTheCriteriaShow()
        {
            var criteria = DisplayParameterSet.CreateDefault();
            var parameters = ParameterSet.CreateBuiltIn();
            parameters.DisplayParameterSet = criteria;
            var measurement = Measurement.CreateDefault(parameters);
            await measurement.Add(new Point(0) { Position = DevicePosition.DialUp, Accuracy = 1, Amplitude = 250, BeatError = 0.1 });
            await measurement.Add(new Point(30) { Position = DevicePosition.DialUp, Accuracy = 3, Amplitude = 250, BeatError = 0.2 });
            await measurement.Add(new Point(40) { Position = DevicePosition.SixUp, Accuracy = 12 });
            await measurement.Add(new Point(60) { Position = DevicePosition.TenThirtyUp45, Accuracy = 40 });

            // Shown positions without a reading stay out of the duration mean (30 and 10 s)
            Assert.Equal(20, measurement.AverageDuration);
            // A row of the CSV table, rounded as its summary rows
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            Assert.Equal(string.Join(separator, "DialUp", 2, 250, 0.2, 30), measurement.ActiveOrientedMeasurements[0].ToCsv());
            Assert.Equal(7, measurement.AverageAccuracy);
            Assert.Equal(10, measurement.DeltaAccuracy);
            Assert.False(measurement.IsAccuracyInTol(MeasurementValueType.Delta, criteria));

            criteria.OrientationDisplayList.Enable(DevicePosition.SixUp, false);
            measurement.RefreshActiveOrientedMeasurements();
            Assert.Equal(2, measurement.AverageAccuracy);
            Assert.True(measurement.IsInTolerance(criteria));
        }

        [Fact]
        public void MotionSequenceScriptMovesTheWatchAndRepeatsLoops()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            var loop = new Loop { RepetitionCount = 2 };
            sequence.AddChild(loop);
            loop.AddChild(new StaticOperation { StandardPosition = DevicePosition.NineUp45, Duration = 20 });

            var script = sequence.ToScript(true);

            Assert.Contains("while (loop_1 < 2) {", script);
            Assert.Contains("accm_static_action(45, 0, 20, 0, true);", script);
        }
    }
}
