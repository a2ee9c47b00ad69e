/*
 * Printed page of QR codes, one per parameter set with its name below. A scanner reading a code types
 * "XPARAMETERLOAD <name>" and Enter, which the accuracy page takes as the command that loads that set on
 * the selected devices.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using OneOf.Core.Models;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using ZXing;
using ZXing.Common;

namespace OneOf.Views.Printing
{
    public sealed partial class ParametersQrCodes : Page
    {
        public ParametersQrCodes(IEnumerable<ParameterSet> parameters)
        {
            Parameters = parameters;
            InitializeComponent();
            AddCodes(Codes, Parameters, BarcodeFormat.QR_CODE, 160, 160);
        }

        public IEnumerable<ParameterSet> Parameters { get; set; }

        /// <summary>
        /// The command the accuracy page's key reader looks for, followed by the set's name.
        /// </summary>
        internal static string CodeText(ParameterSet parameterSet) => "XPARAMETERLOAD " + parameterSet.Name;

        internal static void AddCodes(Panel panel, IEnumerable<ParameterSet> parameters, BarcodeFormat format, int width, int height)
        {
            var writer = new BarcodeWriterPixelData { Format = format, Options = new EncodingOptions { Width = width, Height = height, Margin = 1 } };
            foreach (var parameterSet in parameters)
            {
                var pixels = writer.Write(CodeText(parameterSet));
                var bitmap = new WriteableBitmap(pixels.Width, pixels.Height);
                using (Stream stream = bitmap.PixelBuffer.AsStream())
                {
                    stream.Write(pixels.Pixels, 0, pixels.Pixels.Length);
                }

                var item = new StackPanel();
                item.Children.Add(new Image { Source = bitmap, Width = pixels.Width, Height = pixels.Height });
                item.Children.Add(new TextBlock { Text = parameterSet.Name ?? "", HorizontalAlignment = HorizontalAlignment.Center });
                panel.Children.Add(item);
            }
        }
    }
}
