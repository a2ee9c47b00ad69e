/*
 * Printed page of bar codes (Code 128), one per parameter set, carrying the same load command as the
 * QR code page.
 */
using System.Collections.Generic;
using OneOf.Core.Models;
using Windows.UI.Xaml.Controls;
using ZXing;

namespace OneOf.Views.Printing
{
    public sealed partial class ParametersBarCodes : Page
    {
        public ParametersBarCodes(IEnumerable<ParameterSet> parameters)
        {
            Parameters = parameters;
            InitializeComponent();
            ParametersQrCodes.AddCodes(Codes, Parameters, BarcodeFormat.CODE_128, 340, 60);
        }

        public IEnumerable<ParameterSet> Parameters { get; set; }
    }
}
