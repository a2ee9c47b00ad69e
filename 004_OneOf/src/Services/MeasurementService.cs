/*
 * Saves in-progress device measurements to the database through Entity Framework Core scopes, both
 * on a repeating timer and on demand. Start creates a System.Timers.Timer that, on each tick,
 * picks the running devices with auto-save enabled. ManualSave takes a caller's device list
 * instead. Both paths go through Save, which lets one run write at a time and saves each device's
 * current measurement before its unsaved sequence measurements. SaveMeasurement checks that a
 * stored row still exists, refreshes the display and parameter-set snapshots, sets entity states,
 * commits under Measurement's shared lock and then flashes the device's HasSaved flag on the UI
 * thread.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using CommunityToolkit.Mvvm.DependencyInjection;
using Windows.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;

namespace OneOf.Services
{
    /// <summary>
    /// Only the logger comes through the constructor; the scope factory and the repositories are
    /// resolved from Ioc.Default on every save.
    /// </summary>
    public class MeasurementService : IMeasurementService
    {
        #region Private fields
        private readonly ILoggerService _logger;
        /// <summary>
        /// Stays null until the first Start; Start and Stop decide what to do from its Enabled
        /// flag.
        /// </summary>
        private System.Timers.Timer _savingTimer;
        /// <summary>
        /// Starts with a count of one, so a timer tick and a manual save never write at the same
        /// time; the second caller waits for the first to finish.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim _saveLock = new System.Threading.SemaphoreSlim(1, 1);
        #endregion

        #region Public properties
        /// <summary>
        /// Read only when Start builds a timer, so the default of 30 seconds becomes an Interval of
        /// 30000 ms; later changes apply from the next Start that creates a new timer.
        /// </summary>
        public TimeSpan SavingInterval { get; set; } = TimeSpan.FromSeconds(30);
        #endregion

        #region Constructors
        public MeasurementService(ILoggerService logger)
        {
            _logger = logger;
        }
        #endregion

        #region Public methods
        public void Start()
        {
            _logger.Info("Starting the auto-save service");
            // A stopped timer is not resumed; a new one is built with the current SavingInterval.
            if (_savingTimer != null && _savingTimer.Enabled)
            {
                _logger.Error("Measurement service already started");
                return;
            }

            // With AutoReset set to true the timer keeps firing every interval until Stop.
            _savingTimer = new System.Timers.Timer
            {
                Interval = SavingInterval.TotalMilliseconds,
                AutoReset = true,
            };
            _savingTimer.Elapsed += SavingTimer_Elapsed;
            _savingTimer.Start();
        }

        public void Stop()
        {
            _logger.Info("Stopping the auto-save service");
            // Stop only disables the timer; a later Start replaces it.
            if (_savingTimer == null || !_savingTimer.Enabled)
            {
                _logger.Error("Measurement service already stopped or not started yet");
                return;
            }
            _savingTimer.Stop();
        }

        /// <summary>
        /// Uses the same Save path as the timer, so it waits behind any auto-save already running.
        /// </summary>
        public async Task ManualSave(IEnumerable<Device> devices)
        {
            await Save(devices);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The device filter keeps a device when either its current parameter set or its current
        /// measurement's parameter set has AutoSave; the null-conditional chain treats a missing
        /// measurement or parameter set as false.
        /// </summary>
        private async void SavingTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Where is deferred, so Save's Count() and its foreach each run this query again.
            var devices = Ioc.Default.GetRequiredService<IH2iService>()
                .GetRunningDevices()
                .Where(d => d.CurrentParameterSet.AutoSave || (d.CurrentMeasurement?.ParameterSet?.AutoSave == true));

            await Save(devices);
        }

        private async Task Save(IEnumerable<Device> deviceToSave)
        {
            // A 36-character GUID string minus its first 24 characters leaves a 12-character tag
            // that links the log lines of one save run.
            var guid = Guid.NewGuid().ToString().Substring(24);
            var _loggerService = Ioc.Default.GetRequiredService<ILoggerService>();
            _loggerService.Debug($"Saving thread started ({guid})");
            // A null or empty list returns before the semaphore is taken, so Release is never
            // called without a matching wait.
            if (deviceToSave == null || deviceToSave.Count() == 0)
            {
                _loggerService.Debug($"No devices to save");
                return;
            }
            // The wait comes before the try, so the finally releases only a slot that was actually
            // taken.
            await _saveLock.WaitAsync();
            try
            {
                foreach (var device in deviceToSave)
                {
                    _loggerService.Debug($"Saving {device.SerialNumber} ({guid})");
                    // This inner try makes a failure on one device get logged while the loop goes
                    // on to the next device.
                    try
                    {
                        var measurement = device.CurrentMeasurement;
                        // A device without a current measurement is skipped entirely, including
                        // its sequence measurements.
                        if (measurement == null)
                            continue;

                        await SaveMeasurement(measurement, device);
                        if (device.SequenceMeasurements.Count > 0)
                        {
                            // Works on an array snapshot, so changes to the device's collection
                            // during the awaits do not disturb this loop.
                            var measurements = device.SequenceMeasurements.ToArray();
                            for (int i = 0; i < measurements.Length; i++)
                            {
                                var seqMeasurement = measurements[i];
                                if (seqMeasurement.IsFullSaved)
                                    continue;

                                await SaveMeasurement(seqMeasurement, device);
                            }
                            measurements = null;
                        }
                    }
                    catch (Exception ex1)
                    {
                        _loggerService.Error($"Failed to save {device.SerialNumber} ({guid})", ex1);
                    }
                }
            }
            catch (Exception ex2)
            {
                _loggerService.Error($"Failed to save ({guid})", ex2);
            }
            finally
            {
                _saveLock.Release();
            }
        }

        /// <summary>
        /// Uses two scopes: a read-only one checks that the row still exists, then a writable one
        /// records the changes and commits them.
        /// </summary>
        private async Task SaveMeasurement(Measurement measurement, Device device)
        {
            IDbContextScopeFactory dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
            var measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();
            var sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
            var watchRepository = Ioc.Default.GetRequiredService<IWatchRepository>();

            using (var scope = dbContextScopeFactory.CreateReadOnly())
            {
                // Id 0 marks a measurement not yet stored. A nonzero Id whose row is gone raises
                // an error info bar for five seconds and saves nothing.
                if (measurement.Id != 0)
                {
                    var trackedMeasurement = await measurementRepository.GetByIdAsync(measurement.Id);
                    if (trackedMeasurement == null)
                    {
                        WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Impossible_Save_Measurement_Title".GetLocalized(),
                            "InfoBar_Impossible_Save_Measurement_Message".GetLocalized(),
                            Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 5));
                        return;
                    }
                }
            }

            // Clears the Watch navigation and sets WatchId from the parameter set, so the watch is
            // linked by its key alone.
            measurement.Device = device;
            measurement.Watch = null;
            measurement.WatchId = measurement.ParameterSet.WatchId;

            using (var scope = dbContextScopeFactory.Create())
            {
                MeasurementsDisplayParameterSet parameterSetDisplaySaved = null;
                // The display snapshot follows the parameter set. It is copied into the existing
                // snapshot (Modified) or into a new one (Added). When the parameter set has no
                // display set, the old snapshot is unlinked here and deleted at the removal step
                // further down.
                if (measurement.ParameterSet.DisplayParameterSet != null)
                {
                    if (measurement.MeasurementsDisplayParameterSet == null)
                    {
                        measurement.MeasurementsDisplayParameterSet = new MeasurementsDisplayParameterSet();
                        measurement.MeasurementsDisplayParameterSet.CopyFrom(measurement.ParameterSet.DisplayParameterSet);
                        scope.DbContext.Get().Entry(measurement.MeasurementsDisplayParameterSet).State = EntityState.Added;
                    }
                    else
                    {
                        measurement.MeasurementsDisplayParameterSet.CopyFrom(measurement.ParameterSet.DisplayParameterSet);
                        scope.DbContext.Get().Entry(measurement.MeasurementsDisplayParameterSet).State = EntityState.Modified;
                    }
                }
                else
                {
                    if (measurement.MeasurementsDisplayParameterSet != null)
                        measurement.MeasurementsDisplayParameterSet.Measurement = null;
                    parameterSetDisplaySaved = measurement.MeasurementsDisplayParameterSet;
                    measurement.MeasurementsDisplayParameterSet = null;
                    measurement.MeasurementsDisplayParameterSetId = null;
                }

                // A new parameter-set snapshot is made only when none exists or the parameters
                // have changed. The previous snapshot is kept but marked inactive, and the new one
                // becomes the current, active one.
                if (measurement.CurrentMeasurementsParameterSet == null || !measurement.CurrentMeasurementsParameterSet.HasSameParameters(measurement.ParameterSet))
                {
                    var param = new MeasurementsParameterSet();
                    param.CopyFromParameterSet(measurement.ParameterSet);
                    if (measurement.CurrentMeasurementsParameterSet != null)
                    {
                        measurement.CurrentMeasurementsParameterSet.IsActive = false;
                        scope.DbContext.Get().Entry(measurement.CurrentMeasurementsParameterSet).State = EntityState.Modified;
                    }
                    param.IsActive = true;
                    //Fix issue that parameter set duration is always at 0
                    param.Duration = measurement.Duration;
                    param.LastModificationTime = measurement.ParameterSet.LastChangeTime;
                    measurement.MeasurementsParameterSets.Add(param);
                    // The Added state is set only when an earlier snapshot existed; the first
                    // snapshot reaches the context only through the measurement's collection.
                    if (measurement.CurrentMeasurementsParameterSet != null)
                        scope.DbContext.Get().Entry(param).State = EntityState.Added;
                    measurement.CurrentMeasurementsParameterSet = param;
                }

                // The sequence is loaded and copied only once, when the device has a SequenceId
                // and the measurement has no sequence yet.
                if (device.SequenceId != null && measurement.Sequence == null)
                {
                    var sequence = await sequenceRepository.GetFullByIdAsync(device.SequenceId);
                    //Best to have a copy otherwise the sequence will be modified when sequence is edited
                    measurement.Sequence = sequence.Copy() as Sequence;
                }

                // The snapshot is removed only after the measurement no longer references it.
                if (parameterSetDisplaySaved != null)
                    scope.DbContext.Get().MeasurementsDisplayParameterSets.Remove(parameterSetDisplaySaved);

                // Measurement's shared static semaphore is held while the points are cleared and
                // the entity states are set, and through the commit.
                await Measurement.locker.WaitAsync();
                try
                {
                    // For a stored measurement, Points is set to null and only NewPoints with Id 0
                    // are added, with their magnetization data. NewPoints is then cleared so the
                    // next save does not add them again.
                    if (measurement.Id != 0)
                    {
                        measurement.Points = null;
                        scope.DbContext.Get().Entry(measurement).State = EntityState.Modified;
                        foreach (var m in measurement.OrientedMeasurements)
                        {
                            scope.DbContext.Get().Entry(m).State = EntityState.Modified;
                            foreach (var p in m.NewPoints)
                            {
                                if (p.Id == 0)
                                {
                                    scope.DbContext.Get().Entry(p).State = EntityState.Added;
                                    if (p.MeasurementsMagnetizationData != null)
                                        scope.DbContext.Get().Entry(p.MeasurementsMagnetizationData).State = EntityState.Added;
                                }
                            }
                            m.NewPoints.Clear();
                        }
                    }
                    else
                    {
                        await measurementRepository.UpdateAsync(measurement, true);
                    }

                    // Tracked entities whose rows no longer exist are detached, so the commit does
                    // not try to update them.
                    await CleanTrackerAfterDeleteWatch(scope, measurementRepository, watchRepository);

                    await scope.SaveChangesAsync();

                    // Sets HasSaved for 800 ms on the UI thread, then resets it.
                    await OneOfUtils.DispatchToUIAsync(async () =>
                    {
                        device.HasSaved = true;
                        await Task.Delay(800);
                        device.HasSaved = false;
                    }, CoreDispatcherPriority.Normal);
                }
                finally
                {
                    try
                    {
                        Measurement.locker.Release();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Walks the tracked Measurement and Watch entries and reads each one again by Id. Entries
        /// whose rows are gone are detached. ToList copies the entries first, so changing their
        /// state does not change the list being walked.
        /// </summary>
        private async Task CleanTrackerAfterDeleteWatch(IDbContextScope scope, IMeasurementRepository measurementRepository, IWatchRepository watchRepository)
        {
            // Clean the tracker
            foreach (var item in scope.DbContext.Get().ChangeTracker.Entries<Measurement>().ToList())
            {
                // New entities (Id 0) have no row to check and stay tracked.
                if (item.Entity.Id == 0)
                    continue;

                var measurement = await measurementRepository.GetByIdAsync(item.Entity.Id);
                if (measurement == null)
                {
                    item.State = EntityState.Detached;
                }
            }

            foreach (var item in scope.DbContext.Get().ChangeTracker.Entries<Watch>().ToList())
            {
                // New watches are skipped just like new measurements above.
                if (item.Entity.Id == 0)
                    continue;

                var measurement = await watchRepository.GetByIdAsync(item.Entity.Id);
                if (measurement == null)
                {
                    item.State = EntityState.Detached;
                }
            }
        }
        #endregion
    }
}
