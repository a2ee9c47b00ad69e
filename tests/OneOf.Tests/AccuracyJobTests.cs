using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.ViewModels;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// The start page's and the device screens' view models, as their pages drive them, on a migrated
    /// SQLite file; the device service is the recorder of TestApp, the measurements' saving is the app's.
    /// The dialogs that some commands open (demag done, sequence error, watch choice) need WinRT.
    /// </summary>
    public class AccuracyJobTests : IDisposable
    {
        private readonly TestApp.Database _db = new TestApp.Database();
        private readonly List<object> _messages = new List<object>();

        public AccuracyJobTests()
        {
            Fake<IH2iService>.CallsOf(TestApp.Native).Clear();
            Fake<IH2iService>.ArgsOf(TestApp.Native).Clear();
            WeakReferenceMessenger.Default.Register<InfoBarMessage>(this, (r, m) => _messages.Add(m));
        }

        public void Dispose()
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
            _db.Dispose();
        }

        /// <summary>The arguments of each recorded call of the device service to the named method.</summary>
        private static List<object[]> Sent(string method) => Fake<IH2iService>.ArgsOf(TestApp.Native, method);

        private static async Task<ParameterSet> StoredSet(string name, Sequence sequence = null)
        {
            var parameters = ParameterSet.CreateDefault();
            parameters.Name = name;
            await TestApp.Save(async () =>
            {
                if (sequence != null)
                    await TestApp.Get<ISequenceRepository>().CreateAsync(sequence);
                parameters.Sequence = sequence;
                await TestApp.Get<IParameterRepository>().CreateAsync(parameters);
            });
            return parameters;
        }

        [Fact]
        public async Task PluggedDevicesTakeTheirSavedPlaceOnTheStartPageAndUnpluggedOnesLeaveIt()
        {
            await TestApp.Get<ISettingsService>().SetAsync($"{SettingsItems.DevicePreferedIndex}_AP-1", 0);
            await TestApp.Get<ISettingsService>().SetAsync($"{SettingsItems.DevicePreferedIndex}_AP-2", 1);
            var vm = new AccuracyViewModel { IsActive = true };
            var first = new AccuracyPro { SerialNumber = "AP-1" };
            var second = new AccuracyPro { SerialNumber = "AP-2" };

            WeakReferenceMessenger.Default.Send(DeviceConnectionChangedMessage.Connected(second));
            WeakReferenceMessenger.Default.Send(DeviceConnectionChangedMessage.Connected(first));
            Assert.Equal(new Device[] { first, second }, vm.Devices);
            Assert.True(first.NeedOpenCheck);

            WeakReferenceMessenger.Default.Send(DeviceConnectionChangedMessage.Unplugged(second));
            Assert.Equal(new Device[] { first }, vm.Devices);
            vm.IsActive = false;
        }

        [Fact]
        public async Task AMeasurementStartedAndStoppedFromTheStartPageIsSavedUnderTheWatchOfItsParameterSet()
        {
            var watch = new Watch { Name = "W" };
            await TestApp.Save(() => TestApp.Get<IWatchRepository>().CreateAsync(watch));
            var device = new Accuracy2 { SerialNumber = "A2-1", Name = "A2", CurrentParameterSet = await StoredSet("P") };
            // The watch chosen for the set, as the parameter editor and the save's watch dialog set it
            device.CurrentParameterSet.Watch = watch;
            var vm = new AccuracyViewModel { SelectedDevices = new ObservableCollection<Device> { device } };
            vm.UpdateButtons();
            Assert.True(vm.IsMeasurementStartable);

            vm.StartMeasurementCommand.Execute(null);
            Assert.Equal("A2-1", Assert.Single(Sent(nameof(IH2iService.SendMeasurementStart)))[0]);
            // The device reports that it measures (TorterenService.UpdateState), then a reading
            device.ProcessState = ProcessState.Processing;
            device.StartMeasurement();
            // Saved once before its first reading, then readings at two positions
            await vm.SaveMeasurementCommand.ExecuteAsync(null);
            await device.CurrentMeasurement.Add(new Point(1) { Accuracy = 3, Amplitude = 280, BeatError = 0.2, Position = DevicePosition.DialUp });
            await device.CurrentMeasurement.Add(new Point(2) { Accuracy = 5, Amplitude = 270, BeatError = 0.3, Position = DevicePosition.NineUp });
            vm.UpdateButtons();
            Assert.True(vm.IsMeasurementStoppable);

            vm.StopMeasurementCommand.Execute(null);
            Assert.Equal("A2-1", Assert.Single(Sent(nameof(IH2iService.SendMeasurementStop)))[0]);
            Assert.Equal(new object[] { device, false }, Assert.Single(Sent(nameof(IH2iService.RequestGoToDefaultPosition))));
            Assert.False(device.IsRunning);

            await vm.SaveMeasurementCommand.ExecuteAsync(null);
            var saved = Assert.Single(await TestApp.Read(() => TestApp.Get<IMeasurementRepository>().GetByWatchAsync(watch)));
            Assert.Equal(device.CurrentMeasurement.Id, saved.Id);
            Assert.Equal(2, (await TestApp.Read(() => TestApp.Get<IMeasurementRepository>().GetPointsAsync(saved))).Count());
            Assert.Equal("InfoBar_SucessOneDevice_Text", Assert.IsType<InfoBarMessage>(_messages.Last()).Message);
        }

        [Fact]
        public async Task APositionOfTheBarMovesAMotionDeviceAndPausesAManualOneUntilTheUserConfirmsIt()
        {
            var motion = new AccuracyMotion { SerialNumber = "AM-1", CurrentParameterSet = ParameterSet.CreateDefault() };
            var manual = new Accuracy2 { SerialNumber = "A2-2", CurrentParameterSet = ParameterSet.CreateDefault() };
            var vm = new AccuracyViewModel { SelectedDevices = new ObservableCollection<Device> { motion, manual } };

            await vm.MoveTo(DevicePosition.NineUp);

            var batch = ((IEnumerable<object>)Assert.Single(Sent(nameof(IH2iService.SendBatch)))[0]).ToList();
            var move = Assert.IsType<PacketPosition>(batch[0]);
            Assert.Equal(("AM-1", PositionUtils.GetAlpha(DevicePosition.NineUp), PositionUtils.GetBeta(DevicePosition.NineUp)), (move.SerialNumber, (int?)move.Alpha, (int?)move.Beta));
            var pause = Assert.IsType<PacketMeasurementPause>(batch[1]);
            Assert.Equal(("A2-2", true), (pause.SerialNumber, pause.Value));
            Assert.Equal((true, true, DevicePosition.NineUp), (manual.RequiresPositionChange, manual.RequiresUserValidation, manual.RequiredPosition));
            Assert.False(motion.RequiresPositionChange);

            // "Done" on the device's screen: the watch stands in the position, the measurement resumes
            var details = new DeviceDetailsViewModel { SelectedDevice = manual };
            await ((IAsyncRelayCommand)details.ChangePositionCommand).ExecuteAsync(null);
            Assert.Equal(new object[] { "A2-2", false }, Assert.Single(Sent(nameof(IH2iService.SendMeasurementPause))));
            Assert.Equal((DevicePosition.NineUp, false, false), (manual.DevicePosition, manual.RequiresPositionChange, manual.RequiresUserValidation));
        }

        [Fact]
        public async Task TheDetailsPageEditsTheDeviceSetAndOpensTheChosenView()
        {
            var own = await StoredSet("Own");
            var other = await StoredSet("Other");
            var device = new AccuracyPro { SerialNumber = "AP-3", CurrentParameterSet = own };
            var vm = new DeviceDetailsViewModel { SelectedDevice = device, IsActive = true };

            // What DeviceDetailsPage.OnNavigatedTo does
            await vm.ParametersBarViewModel.LoadData();
            vm.ParametersBarViewModel.SelectedDevices = new List<AccousticDevice> { device };
            Assert.Same(own, vm.ParametersBarViewModel.SelectedParameterSet);
            Assert.Contains(vm.ParametersBarViewModel.ParameterSets, p => p.Id == other.Id);

            vm.ParametersBarViewModel.SelectedParameterSet = vm.ParametersBarViewModel.ParameterSets.Single(p => p.Id == other.Id);
            var update = Assert.Single(Sent(nameof(IH2iService.UpdateParameterSet)));
            Assert.Equal((device, other.Id, false), (Assert.Single((IEnumerable<object>)update[0]), ((ParameterSet)update[1]).Id, update[2]));

            vm.ChangePageCommand.Execute(DeviceDetailsSelectedPage.TicTac);
            Assert.Equal(DeviceDetailsSelectedPage.TicTac, vm.SelectedPageIndex);
            vm.IsActive = false;
            vm.Cleanup();
        }

        [Fact]
        public async Task ASequenceRunsOnTheDeviceOfTheDetailsPageAndItsStopKillsTheScript()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            sequence.AddChild(new StaticOperation { Duration = 10 });
            var device = new AccuracyMotion { SerialNumber = "AM-2", CurrentParameterSet = await StoredSet("S", sequence) };
            var vm = new DeviceDetailsViewModel { SelectedDevice = device };
            vm.UpdateButtons();
            Assert.True(vm.IsSequenceStartable);
            // A device not yet given a parameter set has no sequence to start or stop
            var bare = new DeviceDetailsViewModel { SelectedDevice = new AccuracyMotion { SerialNumber = "AM-9" } };
            bare.UpdateButtons();
            Assert.Equal((false, false), (bare.IsSequenceStartable, bare.IsSequenceStoppable));

            await vm.StartSequenceCommand.ExecuteAsync(null);
            Assert.Equal("AM-2", Assert.Single(Sent(nameof(IH2iService.SendMeasurementStart)))[0]);
            var script = Assert.Single(Sent(nameof(IH2iService.SendScript)));
            Assert.Equal(new object[] { "AM-2", device.CurrentSequence.ToScript(true) }, script);
            Assert.Equal((true, sequence.Id), (device.IsSequence, device.CurrentSequence.Id));

            // The first step reported (TorterenService) marks the sequence running
            device.IsSequenceRunning = true;
            vm.UpdateButtons();
            Assert.Equal((false, true), (vm.IsSequenceStartable, vm.IsSequenceStoppable));
            vm.StopSequenceCommand.Execute(null);
            Assert.Equal("AM-2", Assert.Single(Sent(nameof(IH2iService.KillScript)))[0]);
        }

        [Fact]
        public async Task TheStartPageStartsASequenceOnlyOnTheDevicesOfItsTypeAndSaysWhichItRefuses()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            sequence.AddChild(new StaticOperation { Duration = 10 });
            var set = await StoredSet("S", sequence);
            var motion = new AccuracyMotion { SerialNumber = "AM-3", CurrentParameterSet = set };
            var pro = new AccuracyPro { SerialNumber = "AP-4", CurrentParameterSet = set };
            var vm = new AccuracyViewModel { SelectedDevices = new ObservableCollection<Device> { pro, motion } };

            await vm.StartSequenceCommand.ExecuteAsync(null);

            Assert.Equal("AM-3", Assert.Single(Sent(nameof(IH2iService.SendScript)))[0]);
            Assert.Equal("InfoBar_Impossible_Start_Sequence_Title", Assert.IsType<InfoBarMessage>(Assert.Single(_messages)).Title);
            Assert.Null(pro.CurrentSequence);
        }

        [Fact]
        public async Task TheMagnetizerRegulatesDemagnetizesAndSendsItsFieldWhileTheStartPageOffersDemagToDevicesThatCan()
        {
            var module = new MM2000Module { SerialNumber = "1F8B8D9", State = MagnetizerStates.Ready, CurrentParameterSet = ParameterSet.CreateDefault() };
            var mm2000 = new MM2000ViewModel { MM2000Module = module };
            mm2000.RegisterData();

            await mm2000.DemagCommand.ExecuteAsync(null);
            await mm2000.StartRegulationCommand.ExecuteAsync(null);
            module.MagnetizationData.Value = 150;
            await mm2000.StopDemagCommand.ExecuteAsync(null);
            mm2000.UnregisterData();

            Assert.Equal(new[] { nameof(IH2iService.SendMM2000Demag), nameof(IH2iService.SendMM2000StartRegulation), nameof(IH2iService.SendMM2000MagFieldUpdate), nameof(IH2iService.SendKillMM2000Sequence) },
                Fake<IH2iService>.CallsOf(TestApp.Native).Where(c => c.StartsWith("SendMM2000") || c == nameof(IH2iService.SendKillMM2000Sequence)));
            Assert.True(module.CurrentMeasurement.IsRunning);

            var vm = new AccuracyViewModel { SelectedDevices = new ObservableCollection<Device> { new Accuracy2 { CurrentParameterSet = ParameterSet.CreateDefault() } } };
            vm.UpdateButtons();
            Assert.False(vm.IsDemagVisible);
            vm.SelectedDevices.Add(new AccuracyBoutique { CurrentParameterSet = ParameterSet.CreateDefault() });
            vm.UpdateButtons();
            Assert.True(vm.IsDemagVisible);
        }
    }
}
