// Stand-in for the easyPDF converter COM interop assembly (BCL.easyPDF6.Interop.EasyPDFConverter),
// which no package registry serves. PDF2Image.Convert hands the work on to Ghostscript (gs).
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace BCL.easyPDF6.Interop.EasyPDFConverter
{
    public enum cnvImageFormat
    {
        CNV_IMAGE_FMT_TIFF,
    }

    public enum cnvTiffCompression
    {
        CNV_TIFF_COMPRESSION_LZW,
        CNV_TIFF_COMPRESSION_CCITT_G4,
    }

    public interface PDFConverter
    {
        string LicenseKey { get; set; }
        PDF2Image PDF2Image { get; }
    }

    public class PDFConverterClass : PDFConverter
    {
        public string LicenseKey { get; set; }
        public PDF2Image PDF2Image { get; } = new PDF2Image();
    }

    public class PDF2Image
    {
        public cnvImageFormat ImageFormat { get; set; }
        public bool TiffMultiPage { get; set; }
        public cnvTiffCompression TiffCompression { get; set; }
        public int ImageResolution { get; set; }
        public int PageConversionTimeout { get; set; }
        public int FileConversionTimeout { get; set; }

        /// <summary>
        /// Writes every page of the input, or startPage to endPage when both are numbers, into one
        /// multi-page TIFF. A "\" in either path is taken as a separator, as on Windows.
        /// </summary>
        public void Convert(string inputFile, string outputFile, string password, object startPage, object endPage)
        {
            ProcessStartInfo gs = new ProcessStartInfo("gs") { RedirectStandardError = true };
            string device = TiffCompression == cnvTiffCompression.CNV_TIFF_COMPRESSION_LZW ? "tifflzw" : "tiffg4";
            foreach (string arg in new[] { "-q", "-dBATCH", "-dNOPAUSE", "-sstdout=%stderr", "-sDEVICE=" + device,
                "-r" + ImageResolution, "-sOutputFile=" + outputFile.Replace('\\', '/') })
                gs.ArgumentList.Add(arg);
            if (startPage is int first && endPage is int last)
            {
                gs.ArgumentList.Add("-dFirstPage=" + first);
                gs.ArgumentList.Add("-dLastPage=" + last);
            }
            if (password != "")
                gs.ArgumentList.Add("-sPDFPassword=" + password);
            gs.ArgumentList.Add(inputFile.Replace('\\', '/'));

            using Process process = Process.Start(gs);
            string message = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0)
                throw new COMException(message.Trim());
        }
    }
}
