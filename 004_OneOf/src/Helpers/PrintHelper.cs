using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Graphics.Printing;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Printing;

namespace OneOf.Helpers
{
    /// <summary>
    /// Prints a list of pages through the system print dialog. The shell owns one instance and an
    /// invisible panel that holds the pages, so they are laid out before the preview asks for them.
    /// Callers clear the pages of an earlier job, prepare the new ones and show the dialog.
    /// </summary>
    public class PrintHelper
    {
        private readonly Panel _printCanvas;
        private readonly List<Page> _pages = new List<Page>();
        private PrintDocument _printDocument;
        private IPrintDocumentSource _printDocumentSource;

        public PrintHelper(Panel printCanvas)
        {
            _printCanvas = printCanvas;
        }

        public void ClearPages()
        {
            _pages.Clear();
            _printCanvas.Children.Clear();
        }

        public void PreparePrintContent(IEnumerable<Page> pages)
        {
            foreach (var page in pages)
            {
                _pages.Add(page);
                _printCanvas.Children.Add(page);
            }

            _printCanvas.InvalidateMeasure();
            _printCanvas.UpdateLayout();
        }

        public async Task ShowPrintUIAsync()
        {
            RegisterForPrinting();
            await PrintManager.ShowPrintUIAsync();
        }

        private void RegisterForPrinting()
        {
            _printDocument = new PrintDocument();
            _printDocumentSource = _printDocument.DocumentSource;
            _printDocument.Paginate += PrintDocument_Paginate;
            _printDocument.GetPreviewPage += PrintDocument_GetPreviewPage;
            _printDocument.AddPages += PrintDocument_AddPages;

            PrintManager.GetForCurrentView().PrintTaskRequested += PrintManager_PrintTaskRequested;
        }

        private void UnregisterForPrinting()
        {
            if (_printDocument == null)
            {
                return;
            }

            _printDocument.Paginate -= PrintDocument_Paginate;
            _printDocument.GetPreviewPage -= PrintDocument_GetPreviewPage;
            _printDocument.AddPages -= PrintDocument_AddPages;
            _printDocument = null;

            PrintManager.GetForCurrentView().PrintTaskRequested -= PrintManager_PrintTaskRequested;
        }

        private void PrintManager_PrintTaskRequested(PrintManager sender, PrintTaskRequestedEventArgs args)
        {
            var printTask = args.Request.CreatePrintTask("AppDisplayName".GetLocalized(), sourceRequested =>
            {
                sourceRequested.SetSource(_printDocumentSource);
            });

            printTask.Completed += async (s, e) =>
            {
                await OneOfUtils.DispatchToUIAsync(UnregisterForPrinting);
            };
        }

        private void PrintDocument_Paginate(object sender, PaginateEventArgs e)
        {
            _printDocument.SetPreviewPageCount(_pages.Count, PreviewPageCountType.Final);
        }

        private void PrintDocument_GetPreviewPage(object sender, GetPreviewPageEventArgs e)
        {
            _printDocument.SetPreviewPage(e.PageNumber, _pages[e.PageNumber - 1]);
        }

        private void PrintDocument_AddPages(object sender, AddPagesEventArgs e)
        {
            foreach (var page in _pages)
            {
                _printDocument.AddPage(page);
            }

            _printDocument.AddPagesComplete();
        }
    }
}
