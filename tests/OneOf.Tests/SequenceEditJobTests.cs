using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Services;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// The sequence editor's job. SequenceDetailsViewModel cannot be built here (its constructor reads
    /// the window width through ApplicationView), so its steps are taken on the model and repository
    /// it calls, in its order.
    /// </summary>
    public class SequenceEditJobTests : System.IDisposable
    {
        private readonly TestApp.Database _db = new TestApp.Database();

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task MM2000StepsAddedAndTimedInTheEditorAreSavedAndReachTheMagnetizerAtItsNextStart()
        {
            var repository = TestApp.Get<ISequenceRepository>();
            var created = new Sequence(DeviceType.MM2000, "Magnetize");
            await TestApp.Save(() => repository.CreateAsync(created));

            // Receive: the selected sequence loaded in full and tracked; AddOperationAfter: the first
            // step into the sequence, the next after the selected step; the edit pane sets durations.
            var sequence = await TestApp.Read(() => repository.GetFullByIdAsync(created.Id));
            sequence.StartTracking();
            var measure = new MM2000MagnetizedMeasure();
            sequence.AddChild(measure, InsertPosition.Last);
            var pause = new MM2000Pause();
            measure.AddSibling(pause, InsertOrder.Next);
            measure.MeasurementDuration = 120;
            pause.Duration = 45;
            Assert.True(sequence.IsChanged);
            // Save
            await TestApp.Save(() => repository.UpdateAsync(sequence, true));

            var native = Fake<IH2iService>.Create();
            var service = new SequenceService(AppServices.Logger, native, repository, TestApp.Get<IDbContextScopeFactory>());
            var module = new MM2000Module { State = MagnetizerStates.Ready, CurrentParameterSet = new ParameterSet { Sequence = created } };
            await service.StartSequence(new ObservableCollection<Device> { module });

            var sent = Assert.Single(Fake<IH2iService>.ArgsOf(native, nameof(IH2iService.SendMM2000Sequence)));
            Assert.Matches(@"signal_step\(1\);\s+static_action_magnetization_from_device\(60, .*, 120\);\s+signal_step\(2\);\s+static_action_mm2000_pause\(45\);", (string)sent[0]);
        }
    }
}
