using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml.Data;

namespace OneOf.Helpers
{
    /// <summary>
    /// A list that a ListView fills page by page through LoadMoreItemsOverrideAsync until
    /// HasMoreItems turns false. Items are added with AddUnique, so an item already in the list
    /// is not added twice.
    /// </summary>
    public abstract class IncrementalList<T> : ObservableCollection<T>, ISupportIncrementalLoading
    {
        private bool _isLoading;

        public bool HasMoreItems { get; protected set; } = true;

        public IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count)
        {
            return AsyncInfo.Run(c => LoadMoreItemsAsync(c, count));
        }

        protected abstract Task<IEnumerable<T>> LoadMoreItemsOverrideAsync(CancellationToken c, uint count);

        public void AddUnique(T item)
        {
            if (!Contains(item))
            {
                Add(item);
            }
        }

        public void RemoveUnique(T item)
        {
            Remove(item);
        }

        public void ClearUnique()
        {
            Clear();
        }

        private async Task<LoadMoreItemsResult> LoadMoreItemsAsync(CancellationToken c, uint count)
        {
            uint added = 0;
            if (_isLoading)
            {
                return new LoadMoreItemsResult { Count = added };
            }

            _isLoading = true;
            try
            {
                foreach (var item in await LoadMoreItemsOverrideAsync(c, count))
                {
                    if (!Contains(item))
                    {
                        Add(item);
                        added++;
                    }
                }
            }
            finally
            {
                _isLoading = false;
            }

            return new LoadMoreItemsResult { Count = added };
        }
    }
}
