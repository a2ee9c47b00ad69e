using System;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using ESC_POS_USB_NET.Printer;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Helpers;
using OneOf.ViewModels;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// The Watches screen's jobs that run without WinRT: the list loading more as it scrolls, the
    /// measurement details page's buttons and a ticket on the receipt printer (the stand-in keeps it).
    /// </summary>
    public class WatchJobTests : IDisposable
    {
        private readonly TestApp.Database _db = new TestApp.Database();

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task WatchListLoadsTheNextMatchesAsItScrollsUntilNoneAreLeft()
        {
            await TestApp.Save(async () =>
            {
                for (int i = 0; i < 25; i++)
                    await TestApp.Get<IWatchRepository>().CreateAsync(new Watch { Name = (i < 23 ? "A" : "B") + i.ToString("00") });
            });
            var list = new WatchesViewModel { SearchText = "a" };

            await list.SearchCommand.ExecuteAsync(null);
            Assert.Equal(20, list.Watches.Count);
            Assert.True(list.Watches.HasMoreItems);

            // What the list view asks for as it scrolls to the end.
            await list.Watches.LoadMoreItemsAsync(20).AsTask();
            Assert.Equal(Enumerable.Range(0, 23).Select(i => "A" + i.ToString("00")), list.Watches.Select(w => w.Name));
            Assert.False(list.Watches.HasMoreItems);
        }

        [Fact]
        public void MeasurementDetailsButtonsTurnTheFlipViewToTheirPage()
        {
            var vm = new MeasurementDetailsViewModel();
            var toIndex = new EnumToIntConverter();

            // The page's radar, print (table) and history buttons, and the FlipView's order.
            foreach (var (button, index) in new[] { ("Radar", 0), ("Print", 1), ("History", 2) })
            {
                vm.ChangePageCommand.Execute(button);
                Assert.Equal(index, toIndex.Convert(vm.SelectedPageIndex, typeof(int), null, null));
            }
        }

        [Fact]
        public void ClearedPurchaseDateIsStoredAsADateTimeAndShownEmpty()
        {
            // WatchesDetailControl's CalendarDatePicker.Date, bound two-way to Watch.Purchase.
            var converter = new DateTimeOffsetToDateTimeConverter();
            var watch = new Watch();

            watch.Purchase = (DateTime)converter.ConvertBack(null, typeof(DateTime), null, null);
            Assert.Null(converter.Convert(watch.Purchase, typeof(DateTimeOffset?), null, null));
        }

        [Fact]
        public async Task TicketShowsEachPositionAndMarksWhatIsOutOfTolerance()
        {
            var watch = new Watch { Name = "Speedmaster", Reference = "311.30" };
            await TestApp.Save(async () =>
            {
                await TestApp.Get<IWatchRepository>().CreateAsync(watch);
                var measurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
                measurement.Watch = watch;
                measurement.Device = new AccuracyPro { SerialNumber = "P-1" };
                measurement.MeasurementsDisplayParameterSet = new MeasurementsDisplayParameterSet();
                measurement.MeasurementsDisplayParameterSet.CopyFrom(DisplayParameterSet.CreateDefault());
                await measurement.Add(new Point(0) { Position = DevicePosition.DialUp, Accuracy = 2, Amplitude = 280, BeatError = 0.2 });
                await measurement.Add(new Point(10) { Position = DevicePosition.SixUp, Accuracy = 95, Amplitude = 250, BeatError = 0.3 });
                await TestApp.Get<IMeasurementRepository>().UpdateAsync(measurement, true);
            });
            var repository = TestApp.Get<IMeasurementRepository>();
            var stored = (await TestApp.Read(() => repository.GetByWatchAsync(watch))).Single();
            // As WatchesDetailControl's ticket item loads the points before printing.
            using (TestApp.Get<IDbContextScopeFactory>().CreateReadOnly())
            {
                foreach (var orientedMeasurement in stored.OrientedMeasurements)
                    orientedMeasurement.Points = await repository.GetOrientedPointsAsync(stored, orientedMeasurement.Id);
                stored.RecomputeDurationMetadata();
            }

            var printer = new Printer("Receipt", "UTF-8");
            printer.Clear();
            printer.FormatMeasurement(stored, watch);
            printer.FullPaperCut();
            printer.PrintDocument();

            var ticket = Printer.Printed.Last(p => p.PrinterName == "Receipt").Text;
            var lines = ticket.Split('\n');
            Assert.Contains(lines, l => l.StartsWith("DU ") && !l.Contains('*'));
            Assert.Contains(lines, l => l.StartsWith("6U ") && l.Contains("95.0 *"));
            Assert.Contains("Speedmaster", lines);
            Assert.EndsWith("* = Out of tol\n\f", ticket);
        }
    }
}
