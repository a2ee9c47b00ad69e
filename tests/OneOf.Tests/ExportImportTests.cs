using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Models.Export;
using OneOf.Helpers;
using OneOf.ViewModels;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// The settings' JSON export and import without their file pickers (WinRT): the data the export
    /// reads, through Json, into the import's CreateDataFromExport. Settings saved and read back are
    /// not tested: LoadSettings starts with the package version (WinRT).
    /// </summary>
    public class ExportImportTests : IDisposable
    {
        private readonly TestApp.Database _db = new TestApp.Database();

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task ImportedParameterSetIsLinkedToTheImportedCriteriaSequenceAndWatch()
        {
            var criteria = DisplayParameterSet.CreateDefault();
            var sequence = new Sequence(DeviceType.Pro, "S");
            var loop = new Loop { RepetitionCount = 2 };
            sequence.AddChild(loop);
            loop.AddChild(new StaticOperation { Duration = 10 });
            var watch = new Watch { Name = "W" };
            var parameters = ParameterSet.CreateDefault();
            await TestApp.Save(async () =>
            {
                await TestApp.Get<IDisplayParameterRepository>().CreateAsync(criteria);
                await TestApp.Get<ISequenceRepository>().CreateAsync(sequence);
                await TestApp.Get<IWatchRepository>().CreateAsync(watch);
                parameters.DisplayParameterSet = criteria;
                parameters.Sequence = sequence;
                parameters.Watch = watch;
                await TestApp.Get<IParameterRepository>().CreateAsync(parameters);
            });

            // As SettingsViewModel.ExportData gathers it.
            var data = new ExportData();
            using (TestApp.Get<IDbContextScopeFactory>().CreateReadOnly())
            {
                data.DisplayParameterSets = (await TestApp.Get<IDisplayParameterRepository>().GetAsync(0, -1)).ToList();
                data.Sequences = (await TestApp.Get<ISequenceRepository>().GetFullAsync(0, -1)).ToList();
                data.Watches = (await TestApp.Get<IWatchRepository>().GetAsync(0, -1)).ToList();
                data.Parameters = (await TestApp.Get<IParameterRepository>().GetAsync(0, -1)).ToList();
            }
            var json = await Json.StringifyWithTypeNameHandlingAsync(data);
            var imported = await json.ToObjectWithTypeNameHandlingAsync<ExportData>();

            var settings = new SettingsViewModel();
            await (Task)typeof(SettingsViewModel).GetMethod("CreateDataFromExport", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(settings, new object[] { imported });

            var all = (await TestApp.Read(() => TestApp.Get<IParameterRepository>().GetAsync())).ToList();
            Assert.Equal(2, all.Count);
            var copy = all.Single(p => p.Id != parameters.Id);
            Assert.Equal(imported.DisplayParameterSets.Single().Id, copy.DisplayParameterSetId);
            Assert.NotEqual(criteria.Id, copy.DisplayParameterSetId);
            Assert.NotEqual(sequence.Id, copy.SequenceId);
            Assert.NotEqual(watch.Id, copy.WatchId);
            var importedSequence = await TestApp.Read(() => TestApp.Get<ISequenceRepository>().GetFullByIdAsync(copy.SequenceId));
            Assert.Equal(new[] { "Loop", "StaticOperation" }, importedSequence.TraverseDepthFirst().Skip(1).Select(o => o.GetType().Name));
            Assert.Equal("W", (await TestApp.Read(() => TestApp.Get<IWatchRepository>().GetByIdAsync(copy.WatchId.Value))).Name);
        }
    }
}
