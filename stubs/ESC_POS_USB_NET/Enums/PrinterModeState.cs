// Stand-in for the receipt-printer library ESC_POS_USB_NET: PrinterModeState, as the ticket
// formatting switches bold mode on and off.
namespace ESC_POS_USB_NET.Enums
{
    public enum PrinterModeState
    {
        On,
        Off
    }
}
