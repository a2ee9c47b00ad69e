/*
 * Exports one measurement to a CSV file the user picks. A save picker opens in the Documents
 * library and supplies the target file. The owning watch, and with fromDb the points too, are
 * reloaded through the repositories inside read-only database scopes. The file is then written as
 * a fixed run of sections: watch, parameters, criteria, sequence, measure, the per-orientation
 * table with its Mean, Deviation and Delta rows, and the points in time order. Other apps' updates
 * to the file are deferred while it is written, and the outcome of completing them is logged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Provider;
using Windows.Storage.Streams;

namespace OneOf.Services
{
    /// <inheritdoc />
    public class FileService : IFileService
    {
        private readonly IMeasurementRepository _measurementRepository;
        private readonly IWatchRepository _watchRepository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ILoggerService _loggerService;

        public FileService(IDbContextScopeFactory dbContextScopeFactory, IMeasurementRepository measurementRepository, IWatchRepository watchRepository, ILoggerService loggerService)
        {
            _measurementRepository = measurementRepository;
            _watchRepository = watchRepository;
            _dbContextScopeFactory = dbContextScopeFactory;
            _loggerService = loggerService;
        }

        /// <inheritdoc />
        public async Task ExportToCsv(Measurement measurement, bool fromDb = true)
        {
            // The picker opens before anything is loaded, so a cancelled dialog gives a null file.
            // The loading below still runs, and only the writing is skipped. The suggested name is
            // StartTime formatted with the current culture.
            var file = await OpenFilePicker(measurement.StartTime.ToString(), new List<FileType> { StandardFileTypes.Csv });
            
            // The watch comes from the measurement itself, with the parameter set's watch as the
            // fallback.
            Watch? watch = measurement.Watch;
            if (watch == null)
                watch = measurement.ParameterSet?.Watch;
            
            if (watch != null)
            {
                // The in-memory watch is replaced by the one loaded by Id. If that lookup yields
                // null, the Watch section gets its header row only.
                using (var scope = _dbContextScopeFactory.CreateReadOnly())
                {
                    var dbWatch = await _watchRepository.GetByIdAsync(watch.Id);
                    watch = dbWatch; // ! Update from db
                }
            }

            MeasurementsParameterSet? mps = measurement.MeasurementsParameterSet;
            ParameterSet? ps = measurement.ParameterSet;
            // The Criterias section shows the live parameter set's display set by default. With
            // fromDb it shows the display set stored with the measurement instead.
            IDisplayParameterSetProperties dp = measurement.ParameterSet?.DisplayParameterSet;
            if (fromDb)
                dp = measurement.MeasurementsDisplayParameterSet;

            IEnumerable<Point>? allPoints = null;
            // With fromDb the points come from the repository, otherwise from the in-memory
            // AllOmPoints. If allPoints ends up null, nothing is written at all.
            if (fromDb)
            {
                using (var scope = _dbContextScopeFactory.CreateReadOnly())
                {
                    allPoints = await _measurementRepository.GetPointsAsync(measurement);
                }
            }
            else
            {
                allPoints = measurement.AllOmPoints;
            }
            
            if (file != null && allPoints != null)
            {
                _loggerService.Info($"Saving CSV export for measurement {measurement.StartTime} into {file.Path}");
                // Deferring holds back other apps' updates to the file until CompleteUpdatesAsync
                // below reports the result.
                CachedFileManager.DeferUpdates(file);
                var stream = await file.OpenAsync(FileAccessMode.ReadWrite);
                // Setting Size to zero truncates an existing file, so shorter output leaves no old
                // bytes after the new content.
                stream.Size = 0;
                using (var outputStream = stream.GetOutputStreamAt(0))
                using (var dataWriter = new DataWriter(outputStream))
                {
                    // All text is written as UTF-16 big-endian.
                    dataWriter.UnicodeEncoding = Windows.Storage.Streams.UnicodeEncoding.Utf16BE;

                    // Header columns use the current culture's list separator, for example a comma
                    // or a semicolon. The same separator is used in the Measure row and the
                    // summary rows built here.
                    var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

                    dataWriter.WriteString("Watch\n");
                    dataWriter.WriteString("Name" + separator + "Brand" + separator + "Series" + separator + "Type" + separator +
                                           "Caliber" + separator + "Reference\n");
                    if (watch != null)
                    {
                        dataWriter.WriteString(watch.ToCsv());
                        dataWriter.WriteString("\n");
                    }

                    dataWriter.WriteString("\nParameters\n");
                    dataWriter.WriteString("Name" + separator + "EscapementType" + separator + "LiftAngle [°]" + separator +
                                           "Frequency [Hz]" + separator + "AutoFrequency" + separator +
                                           "IntegrationTime [s]" + separator + "StabilizationTime [s]" + separator +
                                           "StabilizationTimeHv [s]\n");
                    // For stored data, the parameters kept with the measurement win when present.
                    // Otherwise, and for live data, the live ParameterSet is written.
                    if (fromDb)
                    {
                        if (mps != null)
                            dataWriter.WriteString(mps?.ToCsv());
                        else
                            dataWriter.WriteString(ps?.ToCsv());
                    }
                    else
                        dataWriter.WriteString(ps?.ToCsv());

                    dataWriter.WriteString("\n\nCriterias\n");
                    if (dp != null)
                        dataWriter.WriteString(dp.Name + "\n");

                    dataWriter.WriteString("\nSequence\n");
                    if (measurement.Sequence != null)
                        dataWriter.WriteString(measurement.Sequence.Name + "\n");

                    dataWriter.WriteString("\nMeasure\n");
                    dataWriter.WriteString("StartTime" + separator + "Duration [s]" + separator + "Device\n");
                    dataWriter.WriteString(
                        $"{measurement.StartTime}{separator}{measurement.Duration}{separator}{measurement.Device?.SerialNumber}\n");

                    dataWriter.WriteString("\nTable\n");
                    dataWriter.WriteString("Name" + separator + "Accuracy [s/d]" + separator + "Amplitude [°]" + separator +
                                           "BeatError [ms]" + separator + "Duration [s]\n");
                    // Each active oriented measurement gives one table row, closed by the newline
                    // written after it.
                    foreach (var om in measurement.ActiveOrientedMeasurements)
                    {
                        dataWriter.WriteString(om.ToCsv());
                        dataWriter.WriteString("\n");
                    }

                    // Accuracy and beat error are rounded to one decimal and amplitude to a whole
                    // number, with midpoints away from zero. For example, 2.25 becomes 2.3 rather
                    // than 2.2, and 270.5 becomes 271. Duration is written unrounded.
                    dataWriter.WriteString(
                        $"Mean{separator}{Math.Round(measurement.AverageAccuracy, 1, MidpointRounding.AwayFromZero)}{separator}{Math.Round(measurement.AverageAmplitude, 0, MidpointRounding.AwayFromZero)}{separator}{Math.Round(measurement.AverageBeatError, 1, MidpointRounding.AwayFromZero)}{separator}{measurement.AverageDuration}\n"
                    );
                    dataWriter.WriteString(
                        $"Deviation{separator}{Math.Round(measurement.DeviationAccuracy, 1, MidpointRounding.AwayFromZero)}{separator}{Math.Round(measurement.DeviationAmplitude, 0, MidpointRounding.AwayFromZero)}{separator}{Math.Round(measurement.DeviationBeatError, 1, MidpointRounding.AwayFromZero)}{separator}{measurement.DeviationDuration}\n"
                    );
                    dataWriter.WriteString(
                        $"Delta{separator}{Math.Round(measurement.DeltaAccuracy, 1, MidpointRounding.AwayFromZero)}{separator}{Math.Round(measurement.DeltaAmplitude, 0, MidpointRounding.AwayFromZero)}{separator}{Math.Round(measurement.DeltaBeatError, 1, MidpointRounding.AwayFromZero)}{separator}{measurement.DeltaDuration}\n"
                    );

                    dataWriter.WriteString("\nPoints\n");
                    // The MagValue [mT] column is added only when at least one point carries
                    // magnetization data. Otherwise the shorter header is used.
                    if (!allPoints.Any(p => p.MeasurementsMagnetizationData != null))
                        dataWriter.WriteString("Timestamp [s]" + separator + "Accuracy [s/d]" + separator + "Amplitude [°]" +
                                               separator + "BeatError [ms]" + separator + "Alpha [°]" + separator +
                                               "Beta [°]" + separator +
                                               "Position" + separator + "OperationIndex" + separator + "Time\n");
                    else
                        dataWriter.WriteString("Timestamp [s]" + separator + "Accuracy [s/d]" + separator + "Amplitude [°]" +
                                               separator + "BeatError [ms]" + separator + "MagValue [mT]" + separator +
                                               "Alpha [°]" + separator + "Beta [°]" + separator + "Position" + separator +
                                               "OperationIndex" + separator + "Time\n");

                    // Points are sorted by Timestamp. Each point's ToCsv output is written as is,
                    // with no newline added, unlike the table rows.
                    foreach (var point in allPoints.OrderBy(x => x.Timestamp))
                    {
                        dataWriter.WriteString(point.ToCsv());
                    }

                    // StoreAsync commits the writer's buffer to the stream and the flush pushes it
                    // out. Both must finish before the writer and output stream are disposed at
                    // the end of this block.
                    await dataWriter.StoreAsync();
                    await outputStream.FlushAsync();
                }

                // The random-access stream is disposed before completing updates, so the file is
                // released when CompleteUpdatesAsync runs.
                stream.Dispose();

                // Any status other than Complete is only logged as an error. No exception reaches
                // the caller.
                FileUpdateStatus status = await CachedFileManager.CompleteUpdatesAsync(file);
                if (status == FileUpdateStatus.Complete)
                {
                    _loggerService.Info($"CSV export completed, {file.Name} saved correctly");
                }
                else
                {
                    _loggerService.Error($"CSV export error, {file.Name} couldn't be saved");
                }
            }
        }

        /// <summary>
        /// Each FileType becomes one picker choice, keyed by its Name, with its Formats as the
        /// extensions. The awaited result is null when the user cancels the dialog.
        /// </summary>
        private async Task<StorageFile?> OpenFilePicker(string suggestedFileName, IList<FileType> fileTypes)
        {
            var savePicker = new FileSavePicker
            {
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary
            };
            foreach (var type in fileTypes)
            {
                savePicker.FileTypeChoices.Add(type.Name, type.Formats);
            }

            savePicker.SuggestedFileName = suggestedFileName;

            // Open the picker for the user to pick a file
            return await savePicker.PickSaveFileAsync();
        }
    }

    /// <summary>
    /// Csv builds a new FileType each time it is read, so callers never share or alter one list of
    /// extensions.
    /// </summary>
    public static class StandardFileTypes
    {
        /// <summary>
        /// File save types supported for lists separated with e.g. commas, semicolons.
        /// </summary>
        public static FileType Csv => new FileType(
            "Comma-separated values",
            new List<string>
            {
                ".csv",
            }
        );
    }
}
