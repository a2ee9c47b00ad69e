/*
 * Edits the annotation results of one measurement. Loading joins the measurement's stored results
 * with a blank row for each annotation header of its device that has no result yet. Saving deletes
 * stored rows whose Result was emptied, creates or updates rows that have a Result, and rebuilds
 * the measurement's own result list from the kept rows, all in one writable database scope.
 * LoadAnnotations must run before AddAnnotationCommand or SaveAnnotations, because both use the
 * stored measurement and the bound collection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Models.Measurements;
using OneOf.Core.Repositories.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.ViewModels
{
    public class AnnotationsResultsViewModel : ObservableObject
    {
        /// <summary>
        /// The repositories and the scope factory come from Ioc.Default when the instance is built,
        /// so the container must already be set up by then.
        /// </summary>
        private readonly IDeviceAnnotationsRepository _deviceAnnotationsRepository = Ioc.Default.GetRequiredService<IDeviceAnnotationsRepository>();
        private readonly IMeasurementAnnotationResultRepository _measurementAnnotationResultRepository = Ioc.Default.GetRequiredService<IMeasurementAnnotationResultRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
        public AnnotationsResultsViewModel()
        {
        }
        /// <summary>
        /// Set by LoadAnnotations. Both adding and saving dereference it.
        /// </summary>
        private Measurement _measurement;
        private ObservableCollection<MeasurementAnnotationResult> _measurementAnnotationResults;
        public ObservableCollection<MeasurementAnnotationResult> MeasurementAnnotationResults
        {
            get => _measurementAnnotationResults;
            // Replaced as a whole on each load. SetProperty raises the change notice so bound
            // views pick up the new collection.
            private set
            {
                SetProperty(ref _measurementAnnotationResults, value);
            }
        }

        private AsyncRelayCommand _addAnnotationCommand;
        public IAsyncRelayCommand AddAnnotationCommand => _addAnnotationCommand ??= new AsyncRelayCommand(() => AddAnnotation());
        private async Task AddAnnotation()
        {
            // A new row has no Header and no Result. Saving keeps it only if a Result has been
            // entered, and otherwise drops it without touching the database.
            MeasurementAnnotationResults.Add(new MeasurementAnnotationResult()
            {                
                MeasurementId = _measurement.Id
            });
        }

        public async Task LoadAnnotations(Measurement measurement)
        {
            _measurement = measurement;
            using (var dbScope = _dbContextScopeFactory.CreateReadOnly())

            {
                var queryResults = await _deviceAnnotationsRepository.GetByDeviceId(measurement.DeviceId);
                // Example: the measurement stores header "A" and the device defines "A" and "B".
                // The new collection then holds the stored "A" plus a blank "B".
                var existingHeaders = measurement.MeasurementAnnotationResults.Select(mar => mar.Header).ToHashSet();


                var newMeasurementAnnotationResults = queryResults.Where(a => !existingHeaders.Contains(a.Header));

                // Copying into a new collection keeps the added blank rows out of the
                // measurement's own list until a save.
                var existingResults = new ObservableCollection<MeasurementAnnotationResult>(_measurement.MeasurementAnnotationResults);


                foreach (var newResults in newMeasurementAnnotationResults)
                {
                    existingResults.Add(new MeasurementAnnotationResult()
                    {
                        Header = newResults.Header,
                    });

                }

                this.MeasurementAnnotationResults = existingResults;
            }
        }
        public async Task SaveAnnotations()
        {
           using(var dbScope = _dbContextScopeFactory.Create())
           {
                var currentResults = MeasurementAnnotationResults.ToList();
                // Only rows already stored (non-default Id) are deleted. Emptied rows that were
                // never stored are simply dropped.
                var toBeRemoved = currentResults.Where(a => string.IsNullOrEmpty(a.Result) && a.Id != default).ToList();
                var toBeSaved = currentResults.Where(a => !string.IsNullOrEmpty(a.Result)).ToList();
                foreach (var annotationResult in toBeRemoved)
                {
                    await _measurementAnnotationResultRepository.DeleteAsync(annotationResult);
                }
                foreach (var annotationResult in toBeSaved)
                {
                    // A default Id marks a row that has not been stored yet, so it is created. Any
                    // other row is updated.
                    if (annotationResult.Id == default)
                    {
                        // Blank rows made by LoadAnnotations carry only a Header, so the
                        // measurement id is set here before creating them.
                        annotationResult.MeasurementId = _measurement.Id;

                        await _measurementAnnotationResultRepository.CreateAsync(annotationResult);
                    }
                    else
                    {
                        await _measurementAnnotationResultRepository.UpdateAsync(annotationResult, true);
                    }
                }


                // The measurement's list is rebuilt to hold only the kept rows. The bound
                // collection still shows the emptied rows until the next load.
                _measurement.MeasurementAnnotationResults.Clear();
                foreach (var result in toBeSaved)
                {
                    _measurement.MeasurementAnnotationResults.Add(result);
                }
                // Commits the scope's changes after all deletes, creates and updates have been
                // issued.
                await dbScope.SaveChangesAsync();
            }

        }
    }
}
