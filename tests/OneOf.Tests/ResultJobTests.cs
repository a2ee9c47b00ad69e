using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.ViewModels;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>H0/H24 and NIHS results over a watch's measurements stored and read back as the callers do.</summary>
    public class ResultJobTests : IDisposable
    {
        private readonly Database _db = new Database();

        public void Dispose() => _db.Dispose();

        /// <summary>One measurement per entry, each with one point per (position, accuracy).</summary>
        private static async Task<List<Measurement>> StoreAndReadBack(params (DevicePosition Position, double Accuracy)[][] measurements)
        {
            var watch = new Watch { Name = "W" };
            var start = new DateTime(2024, 1, 1);
            await TestApp.Save(async () =>
            {
                await TestApp.Get<IWatchRepository>().CreateAsync(watch);
                foreach (var points in measurements)
                {
                    var measurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
                    measurement.Watch = watch;
                    measurement.StartTime = start = start.AddDays(1);
                    foreach (var (position, accuracy) in points)
                        await measurement.Add(new Point(0) { Position = position, Accuracy = accuracy, Amplitude = 280 });
                    await TestApp.Get<IMeasurementRepository>().UpdateAsync(measurement, true);
                }
            });
            var stored = await TestApp.Read(() => TestApp.Get<IMeasurementRepository>().GetByWatchAsync(watch));
            return stored.OrderBy(m => m.StartTime).ToList();
        }

        [Fact]
        public async Task H0H24ResultIsTheDifferenceShownFirstForDialUpThenForTheChosenPositions()
        {
            var measurements = await StoreAndReadBack(
                new[] { (DevicePosition.DialUp, 2.0), (DevicePosition.SixUp, -4.0) },
                new[] { (DevicePosition.DialUp, 5.0), (DevicePosition.SixUp, 0.0) });
            var vm = new H0H24ViewModel { H0Measurement = measurements[0], H24Measurement = measurements[1] };

            vm.CalculateResult();
            Assert.True(vm.ShowDialUp);
            Assert.False(vm.ShowSixUp);
            Assert.Equal(3, vm.ResultMeasurement.AverageAccuracy);

            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            vm.ShowSixUp = true;
            vm.UpdateCommand.Execute(null);
            Assert.Equal(new[] { nameof(vm.ShowSixUp), nameof(vm.ShowAll) }, changed);
            Assert.Equal(3.5, vm.ResultMeasurement.AverageAccuracy);
            Assert.Equal(new double?[] { 3.0, 4.0 }, vm.ResultMeasurement.ActiveOrientedMeasurements.OrderBy(o => o.Position).Select(o => o.AverageAccuracy));

            vm.UpdateAllOrientations(false);
            Assert.False(vm.ShowDialUp);
            Assert.Contains("ShowTenThirtyUp45", changed);
        }

        [Fact]
        public async Task NIHSFailsOnAnIsochronismOutOfToleranceEvenWhenEveryMeasurementPasses()
        {
            var measurements = await StoreAndReadBack(
                new[] { (DevicePosition.DialUp, -15.0) },
                new[] { (DevicePosition.DialUp, -10.0) },
                new[] { (DevicePosition.DialUp, 15.0) });
            var vm = new NIHSViewModel();
            foreach (var measurement in measurements)
                vm.RawMeasurements.Add(measurement);

            vm.CreateIschronism();

            Assert.Equal(new[] { 5.0, 30.0 }, vm.IsochronismViewModels.Select(i => i.Isochronism.AverageAccuracy));
            Assert.Equal(new[] { "REF", "M1", "M2" }, measurements.Select(m => m.Name));
            Assert.True(vm.RawMeasurementsValid);
            Assert.False(vm.IsochronismsValid);
            Assert.False(vm.NIHSValid);
        }
    }
}
