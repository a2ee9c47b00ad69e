using System;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Toolkit.Uwp.UI.Controls;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.ViewModels;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// The list screens' jobs as the pages drive them. Jobs that open a ContentDialog first (new
    /// sequence, watch deletion) and the sequence editor, whose constructor reads the window width,
    /// need WinRT and are not run here.
    /// </summary>
    public class ListJobTests : IDisposable
    {
        private readonly TestApp.Database _db = new TestApp.Database();

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task ParameterSetIsCreatedEditedSavedCopiedAndDeletedThroughListAndDetail()
        {
            var repository = TestApp.Get<IParameterRepository>();
            var list = new ParametersViewModel { IsActive = true };
            var detail = new ParametersDetailViewModel { IsActive = true };
            try
            {
                await list.AddCommand.ExecuteAsync(null);
                var created = list.Selected;
                Assert.Same(created, detail.SelectedParameterSet);

                detail.SelectedParameterSet.LiftAngle = 49;
                await detail.SaveCommand.ExecuteAsync(null);
                Assert.False(created.IsChanged);
                Assert.Equal(49, (await TestApp.Read(() => repository.GetByIdAsync(created.Id))).LiftAngle);
                Assert.Contains(nameof(IH2iService.UpdateParameterSet), Fake<IH2iService>.CallsOf(TestApp.Native));

                await list.DuplicateCommand.ExecuteAsync(null);
                var copy = list.Selected;
                Assert.Same(copy, detail.SelectedParameterSet);
                Assert.NotEqual(created.Id, copy.Id);
                Assert.Equal(49, copy.LiftAngle);

                await list.RemoveCommand.ExecuteAsync(null);
                Assert.Same(created, list.Selected);
                Assert.Null(await TestApp.Read(() => repository.GetByIdAsync(copy.Id)));
                await list.LoadDataCommand.ExecuteAsync(ListDetailsViewState.Both);
                Assert.Equal(new[] { created.Id }, list.ParameterSets.Select(p => p.Id));
            }
            finally
            {
                list.IsActive = detail.IsActive = false;
            }
        }

        [Fact]
        public async Task SequenceIsListedDuplicatedWithItsOperationsReplacedWhenSavedAndDeleted()
        {
            var repository = TestApp.Get<ISequenceRepository>();
            var sequence = new Sequence(DeviceType.Pro, "Daily");
            var loop = new Loop { RepetitionCount = 2 };
            sequence.AddChild(new StaticOperation { Duration = 10 });
            sequence.AddChild(loop);
            loop.AddChild(new ContinuousOperation { Duration = 5 });
            await TestApp.Save(() => repository.CreateAsync(sequence));

            var list = new SequencesViewModel { IsActive = true };
            try
            {
                await list.LoadDataCommand.ExecuteAsync(ListDetailsViewState.Both);
                list.Selected = Assert.Single(list.Sequences);
                await list.DuplicateCommand.ExecuteAsync(null);
                var copy = list.Selected;
                Assert.NotEqual(sequence.Id, copy.Id);
                var stored = await TestApp.Read(() => repository.GetFullByIdAsync(copy.Id));
                Assert.Equal(new[] { "StaticOperation", "Loop", "ContinuousOperation" },
                    stored.TraverseDepthFirst().Skip(1).OrderBy(o => o.Index).Select(o => o.GetType().Name));

                // What the sequence editor broadcasts after saving replaces the listed entry.
                stored.Name = "Daily copy";
                WeakReferenceMessenger.Default.Send(new EntityUpdateMessage<Sequence>(stored));
                Assert.Same(stored, list.Sequences[1]);
                // A sequence saved while it is not listed, such as one filtered out, leaves the list as it is.
                WeakReferenceMessenger.Default.Send(new EntityUpdateMessage<Sequence>(new Sequence(DeviceType.Pro, "Unlisted") { Id = stored.Id + 1 }));
                Assert.Equal(2, list.Sequences.Count);

                await list.RemoveCommand.ExecuteAsync(null);
                Assert.Equal(sequence.Id, list.Selected.Id);
                Assert.Null(await TestApp.Read(() => repository.GetByIdAsync(copy.Id)));
            }
            finally
            {
                list.IsActive = false;
            }
        }

        [Fact]
        public async Task WatchesAreListedCreatedDuplicatedAndSearchedByNameAndMeasurementDate()
        {
            var measured = new Watch { Name = "Daytona" };
            await TestApp.Save(async () =>
            {
                await TestApp.Get<IWatchRepository>().CreateAsync(measured);
                var measurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
                measurement.Watch = measured;
                measurement.StartTime = new DateTime(2024, 3, 10, 12, 0, 0);
                await TestApp.Get<IMeasurementRepository>().CreateAsync(measurement);
                // Saved from a set without a watch, in the same range: left out of the date search.
                var unassigned = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
                unassigned.StartTime = new DateTime(2024, 3, 11, 12, 0, 0);
                await TestApp.Get<IMeasurementRepository>().CreateAsync(unassigned);
            });
            var list = new WatchesViewModel();

            await list.LoadDataCommand.ExecuteAsync(ListDetailsViewState.Both);
            Assert.Equal(new[] { "Daytona" }, list.Watches.Select(w => w.Name));

            await list.AddCommand.ExecuteAsync(null);
            Assert.Equal("My watch", list.Selected.Name);
            Assert.NotNull(await TestApp.Read(() => TestApp.Get<IWatchRepository>().GetByIdAsync(list.Selected.Id)));
            var created = list.Selected;
            await list.DuplicateCommand.ExecuteAsync(null);
            Assert.NotEqual(created.Id, list.Selected.Id);
            Assert.Equal("My watch", (await TestApp.Read(() => TestApp.Get<IWatchRepository>().GetByIdAsync(list.Selected.Id))).Name);

            list.SearchText = "dayt";
            await list.SearchCommand.ExecuteAsync(null);
            Assert.Equal(new[] { "Daytona" }, list.Watches.Select(w => w.Name));

            list.SearchText = "";
            list.FromDate = new DateTimeOffset(2024, 3, 1, 0, 0, 0, TimeSpan.Zero);
            list.ToDate = new DateTimeOffset(2024, 3, 31, 0, 0, 0, TimeSpan.Zero);
            await list.SearchCommand.ExecuteAsync(null);
            Assert.Equal(new[] { "Daytona" }, list.Watches.Select(w => w.Name));

            await list.ClearSearchCommand.ExecuteAsync(null);
            Assert.Equal(3, list.Watches.Count);
        }
    }
}
