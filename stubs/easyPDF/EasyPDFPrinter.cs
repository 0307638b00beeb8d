// Stand-in for the easyPDF printer COM interop assembly (BCL.easyPDF6.Interop.EasyPDFPrinter),
// which no package registry serves. The printer only keeps the licence key that it is given.
namespace BCL.easyPDF6.Interop.EasyPDFPrinter
{
    public interface Printer
    {
        string LicenseKey { get; set; }
    }

    public class PrinterClass : Printer
    {
        public string LicenseKey { get; set; }
    }

    public interface PrintJob
    {
        string ConversionResultMessage { get; }
        string PrinterResultMessage { get; }
    }
}
