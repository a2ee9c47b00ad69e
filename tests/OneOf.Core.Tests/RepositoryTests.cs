using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using OneOf.Core.Models;
using OneOf.Core.Models.Annotations;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Measurements;
using Xunit;

namespace OneOf.Core.Tests
{
    public class RepositoryTests : System.IDisposable
    {
        private readonly Database _db = new Database();

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task WatchWithMeasurementsIsCreatedReadUpdatedSearchedAndDeleted()
        {
            var watch = new Watch { Name = "Daytona", Brand = "B" };
            await _db.Save(async () =>
            {
                await _db.Watches.CreateAsync(watch);
                await _db.Watches.CreateAsync(new Watch { Name = "Other" });
                var measurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
                measurement.Watch = watch;
                await measurement.Add(new Point(0) { Position = DevicePosition.DialUp, Accuracy = 2 });
                await measurement.Add(new Point(10) { Position = DevicePosition.DialUp, Accuracy = 4 });
                await _db.Measurements.UpdateAsync(measurement, true);
            });

            var found = await _db.Read(() => _db.Watches.GetAsync(0, 20, "dayt"));
            var stored = Assert.Single(found);
            stored.Name = "Daytona II";
            await _db.Save(() => _db.Watches.UpdateAsync(stored));

            var measurements = (await _db.Read(() => _db.Measurements.GetByWatchAsync(stored))).ToList();
            Assert.Equal("Daytona II", (await _db.Read(() => _db.Watches.GetByIdAsync(watch.Id))).Name);
            Assert.Equal(3, Assert.Single(measurements).OrientedMeasurements.Single(o => o.Position == DevicePosition.DialUp).AverageAccuracy);
            Assert.Equal(2, (await _db.Read(() => _db.Measurements.GetPointsAsync(measurements[0]))).Count());

            await _db.Save(() => _db.Watches.DeleteAsync(stored));
            Assert.Equal(new[] { "Other" }, (await _db.Read(() => _db.Watches.GetAsync())).Select(w => w.Name));
            Assert.Empty(await _db.Read(() => _db.Measurements.GetPointsAsync(measurements[0])));
        }

        [Fact]
        public async Task ParameterSetAndDisplayParameterSetAreCreatedUpdatedCopiedAndDeleted()
        {
            var criteria = DisplayParameterSet.CreateDefault();
            var parameters = ParameterSet.CreateDefault();
            await _db.Save(async () =>
            {
                await _db.DisplayParameters.CreateAsync(criteria);
                parameters.DisplayParameterSet = criteria;
                await _db.Parameters.CreateAsync(parameters);
            });

            var storedCriteria = await _db.Read(() => _db.DisplayParameters.GetByIdAsync(criteria.Id));
            storedCriteria.AccuracyDeltaLimit = 7;
            var storedParameters = await _db.Read(() => _db.Parameters.GetByIdAsync(parameters.Id));
            storedParameters.LiftAngle = 49;
            await _db.Save(() => _db.Parameters.UpdateAsync(storedParameters));
            await _db.Save(() => _db.Parameters.CreateCopyAsync(storedParameters));
            await _db.Save(async () =>
            {
                await _db.DisplayParameters.UpdateAsync(storedCriteria);
                await _db.DisplayParameters.CreateCopyAsync(storedCriteria);
            });

            var sets = await _db.Read(() => _db.DisplayParameters.GetAsync());
            Assert.Equal(2, sets.Count());
            Assert.All(sets, s => Assert.Equal(7, s.AccuracyDeltaLimit));
            var original = Assert.Single(await _db.Read(() => _db.DisplayParameters.GetWithoutCopiesAsync()));
            Assert.Equal(criteria.Id, original.Original.Id);
            var parameterSets = (await _db.Read(() => _db.Parameters.GetAsync())).ToList();
            Assert.Equal(new[] { 49, 49 }, parameterSets.Select(p => p.LiftAngle));
            Assert.Equal(criteria.Id, parameterSets.Single(p => p.IsCopy).DisplayParameterSet.Id);

            await _db.Save(async () =>
            {
                await _db.Parameters.DeleteAsync(storedParameters);
                await _db.DisplayParameters.DeleteAsync(storedCriteria);
            });
            Assert.True(Assert.Single(await _db.Read(() => _db.Parameters.GetAsync())).IsCopy);
            Assert.True(Assert.Single(await _db.Read(() => _db.DisplayParameters.GetAsync())).IsCopy);
        }

        [Fact]
        public async Task PagesOfParameterAndDisplayParameterSetsLeaveCopiesOutBeforeTheyAreCut()
        {
            await _db.Save(async () =>
            {
                foreach (var name in new[] { "A", "B", "C", "D" })
                {
                    var criteria = DisplayParameterSet.CreateDefault();
                    criteria.Name = name;
                    await _db.DisplayParameters.CreateAsync(criteria);
                    var parameters = ParameterSet.CreateDefault();
                    parameters.Name = name;
                    await _db.Parameters.CreateAsync(parameters);
                }
            });
            foreach (var parameters in await _db.Read(() => _db.Parameters.GetAsync(0, 2)))
                await _db.Save(() => _db.Parameters.CreateCopyAsync(parameters));
            foreach (var criteria in await _db.Read(() => _db.DisplayParameters.GetAsync(0, 2)))
                await _db.Save(() => _db.DisplayParameters.CreateCopyAsync(criteria));

            // As the lists load more: the offset is the count of sets already listed
            Assert.Equal(new[] { "A", "B", "C", "D" }, (await _db.Read(() => _db.Parameters.GetWithoutCopiesAsync(0, 2)))
                .Concat(await _db.Read(() => _db.Parameters.GetWithoutCopiesAsync(2, 2))).Select(p => p.Name));
            Assert.Equal(new[] { "A", "B", "C", "D" }, (await _db.Read(() => _db.DisplayParameters.GetWithoutCopiesAsync(0, 2)))
                .Concat(await _db.Read(() => _db.DisplayParameters.GetWithoutCopiesAsync(2, 2))).Select(p => p.Name));
        }

        [Fact]
        public async Task SequenceOfNestedOperationsIsReorderedTrimmedAndReadBackInOrder()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            var outer = new Loop { RepetitionCount = 2 };
            var inner = new Loop { RepetitionCount = 3 };
            sequence.AddChild(new StaticOperation { Duration = 10 });
            sequence.AddChild(outer);
            outer.AddChild(new ContinuousOperation { Duration = 5 });
            outer.AddChild(inner);
            inner.AddChild(new DemagOperation());
            sequence.AddChild(new ResetMeasurementOperation());
            await _db.Save(() => _db.Sequences.CreateAsync(sequence));

            await _db.Save(async () =>
            {
                var stored = await _db.Sequences.GetFullByIdAsync(sequence.Id);
                stored.StartTracking();
                var all = stored.TraverseDepthFirst().ToList();
                var reset = all.OfType<ResetMeasurementOperation>().Single();
                reset.Cut();
                all.OfType<StaticOperation>().Single().AddSibling(reset, InsertOrder.Previous);
                var storedInner = all.OfType<Loop>().Single(l => l.RepetitionCount == 3);
                storedInner.Cut();
                await _db.Sequences.DeleteOperations(storedInner.GetDeletableOperations());
                Assert.True(stored.IsChanged);
                await _db.Sequences.UpdateAsync(stored);
            });

            var readBack = await _db.Read(() => _db.Sequences.GetFullByIdAsync(sequence.Id));
            var order = readBack.TraverseDepthFirst().Skip(1).OrderBy(o => o.Index).Select(o => (o.GetType().Name, o.Index, o.Parent.GetType().Name));
            Assert.Equal(new[]
            {
                ("ResetMeasurementOperation", 1, "Sequence"),
                ("StaticOperation", 2, "Sequence"),
                ("Loop", 3, "Sequence"),
                ("ContinuousOperation", 4, "Loop"),
            }, order);
            Assert.Equal(20, readBack.Duration);
        }

        [Fact]
        public async Task DevicesAnnotationsAndMeasurementAnnotationResultsAreStoredAndRead()
        {
            var measurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
            await _db.Save(async () =>
            {
                var device = await _db.Devices.GetDevice(DeviceType.Pro, "P-1");
                await _db.Devices.GetDevice(DeviceType.MM2000, "M-1");
                await _db.DeviceAnnotations.CreateAsync(new DeviceAnnotations { Device = device, Header = "Lab", Result = "A" });
                measurement.Device = device;
                await _db.Measurements.CreateAsync(measurement);
                await _db.AnnotationResults.CreateAsync(new MeasurementAnnotationResult { Measurement = measurement, Header = "Description", Result = "first" });
            });

            var pro = await _db.Read(() => _db.Devices.GetDevice(DeviceType.Pro, "P-1"));
            Assert.IsType<AccuracyPro>(pro);
            Assert.IsType<MM2000Module>(await _db.Read(() => _db.Devices.GetDevice(DeviceType.MM2000, "M-1")));
            Assert.Equal(2, (await _db.Read(() => _db.Devices.GetAsync())).Count());
            Assert.Equal("Lab", Assert.Single(await _db.Read(() => _db.DeviceAnnotations.GetByDeviceId(pro.Id))).Header);

            var result = Assert.Single(await _db.Read(() => _db.AnnotationResults.GetAsync()));
            result.Result = "second";
            await _db.Save(() => _db.AnnotationResults.UpdateAsync(result, true));
            Assert.Equal("second", (await _db.Read(() => _db.AnnotationResults.GetByIdAsync(result.Id))).Result);
            await _db.Save(() => _db.AnnotationResults.DeleteAsync(result));
            Assert.Empty(await _db.Read(() => _db.AnnotationResults.GetAsync()));
        }

        [Fact]
        public async Task SavedScopeCommitsEveryRepositoryAndUnsavedScopeNothing()
        {
            using (_db.Scopes.Create())
            {
                await _db.Watches.CreateAsync(new Watch { Name = "lost" });
                await _db.Sequences.CreateAsync(Sequence.CreateDefault(DeviceType.Pro));
            }
            Assert.Empty(await _db.Read(() => _db.Watches.GetAsync()));
            Assert.Empty(await _db.Read(() => _db.Sequences.GetAsync()));

            using (var scope = _db.Scopes.Create())
            {
                await _db.Watches.CreateAsync(new Watch { Name = "kept" });
                await _db.Sequences.CreateAsync(Sequence.CreateDefault(DeviceType.Pro));
                Assert.Equal(2, await scope.SaveChangesAsync());
            }
            Assert.Single(await _db.Read(() => _db.Watches.GetAsync()));
            Assert.Single(await _db.Read(() => _db.Sequences.GetAsync()));
        }
    }
}
