// Stand-in for the receipt-printer library ESC_POS_USB_NET: Printer, as the app formats and prints
// measurement tickets. It acts as a plain text printer: calls build the current document, Clear
// empties it, and PrintDocument sends it, every document sent being kept in Printed, oldest first,
// so a test can read it back. Alignment and bold change only how a real printer renders the text,
// so they leave the text as it is.
using System.Collections.Generic;
using System.Text;
using ESC_POS_USB_NET.Enums;

namespace ESC_POS_USB_NET.Printer
{
    public class Printer
    {
        /// <summary>
        /// Characters in one line of the ticket, the length of a separator.
        /// </summary>
        private const int LineWidth = 48;

        private readonly StringBuilder document = new StringBuilder();

        public Printer(string printerName, string encoding)
        {
            PrinterName = printerName;
        }

        public static List<(string PrinterName, string Text)> Printed { get; } = new List<(string PrinterName, string Text)>();

        public string PrinterName { get; }

        public void Append(string value)
        {
            document.Append(value).Append('\n');
        }

        public void AppendWithoutLf(string value)
        {
            document.Append(value);
        }

        public void NewLine()
        {
            document.Append('\n');
        }

        public void Separator()
        {
            Append(new string('-', LineWidth));
        }

        public void AlignLeft()
        {
        }

        public void AlignRight()
        {
        }

        public void BoldMode(PrinterModeState state)
        {
        }

        /// <summary>
        /// A cut ends the ticket; it shows in the text as a form feed.
        /// </summary>
        public void FullPaperCut()
        {
            document.Append('\f');
        }

        public void Clear()
        {
            document.Clear();
        }

        public void PrintDocument()
        {
            lock (Printed)
            {
                Printed.Add((PrinterName, document.ToString()));
            }
        }
    }
}
