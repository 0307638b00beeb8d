/*
 * Converts one PDF into a multi-page TIFF from the command line. Main reads Source, Output,
 * Target, TIFFCompression, TIFFResolution, startPage and endPage through Arguments into static
 * fields. ConvertPDFtoTIFF then configures the converter's PDF2Image object from those fields and
 * asks OutputFile for the destination path. The fields are shared state, so Main must fill them
 * before conversion starts, and OutputFile also writes TargetFolder back. WriteMessage formats
 * console lines and ends the process for error message types.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using BCL.easyPDF6.Interop.EasyPDFConverter;
using BCL.easyPDF6.Interop.EasyPDFPrinter;
using CommandLine.Utility;

namespace pdf2tiff
{
    internal class pdf2tiff
    {
        private static string ProductBuild = "3.01.81130.01";
        private static string ProductID = "PJ3";
        private static string Banner = string.Concat("Welsavex TIFF Junction Build ", ProductBuild, " (C) 2005");
        /// <summary>
        /// Both COM objects are created during type initialization, before Main runs and assigns
        /// their license keys.
        /// </summary>
        private static Printer oPrinter = new PrinterClass();
        private static PDFConverter oPDFConverter = new PDFConverterClass();
        private static string BCLKey = "<LicenseKey>";
        private static bool debug = false;
        /// <summary>
        /// Only "LZW" and "GROUP4" are recognised; any other value falls back to Group 4 in
        /// ConvertPDFtoTIFF.
        /// </summary>
        private static string TIFFCompression = "GROUP4";
        private static int TIFFResolution = 300;
        private static string Source = null;
        private static string TargetFolder = null;
        private static string Output = null;
        /// <summary>
        /// An endPage of 0 means the whole document is converted and startPage is not passed.
        /// </summary>
        private static int startPage = 0;
        private static int endPage = 0;
        private static string ErrorFolder = null;
        private static bool ContinueOnError = false;
        private static Arguments CommandLine = null;

        /// <summary>
        /// The severity of a console message. WriteMessage prints its name at the start of each
        /// line, and ERROR and FATAL_ERROR also end the process.
        /// </summary>
        private enum MessageTypes
        {
            PROCESSING = 0,
            INFORMATION = 1,
            WARNING = 2,
            ERROR = 3,
            FATAL_ERROR = 4,
            BANNER = 5,
            CONVERSION_ERROR = 6,
        }

        private static void Main(string[] args)
        {
            oPrinter.LicenseKey = BCLKey;
            oPDFConverter.LicenseKey = BCLKey;
            CommandLine = new Arguments(args);

            // Option names match regardless of case, so "/source" works too, and absent options
            // keep the defaults above.
            if (CommandLine["Source"] != null)
                Source = CommandLine["Source"];
            if (CommandLine["Output"] != null)
                Output = CommandLine["Output"];
            if (CommandLine["Target"] != null)
                TargetFolder = CommandLine["Target"];
            if (CommandLine["TIFFCompression"] != null)
                TIFFCompression = CommandLine["TIFFCompression"];
            if (CommandLine["TIFFResolution"] != null)
            {
                try
                {
                    // A resolution that is not a number exits with code 1 instead of falling back
                    // to 300.
                    TIFFResolution = Convert.ToInt32(CommandLine["TIFFResolution"]);
                }
                catch (Exception)
                {
                    Console.WriteLine("Invalid Resolution");
                    Environment.Exit(1);
                }
            }
            if (CommandLine["startPage"] != null)
                startPage = Convert.ToInt32(CommandLine["startPage"]);
            if (CommandLine["endPage"] != null)
                endPage = Convert.ToInt32(CommandLine["endPage"]);

            FileInfo sourceFile = new FileInfo(Source);
            ConvertPDFtoTIFF(sourceFile);
        }

        private static void ConvertPDFtoTIFF(FileInfo f)
        {
            if (debug)
                WriteMessage(MessageTypes.INFORMATION, "PDF to TIFF Conversion***", "", "");

            PDF2Image pdf2Image = oPDFConverter.PDF2Image;
            pdf2Image.ImageFormat = cnvImageFormat.CNV_IMAGE_FMT_TIFF;
            // All pages are written into a single TIFF file instead of one image per page.
            pdf2Image.TiffMultiPage = true;
            if (TIFFCompression == "LZW")
                pdf2Image.TiffCompression = cnvTiffCompression.CNV_TIFF_COMPRESSION_LZW;
            else if (TIFFCompression == "GROUP4")
                pdf2Image.TiffCompression = cnvTiffCompression.CNV_TIFF_COMPRESSION_CCITT_G4;
            else
                pdf2Image.TiffCompression = cnvTiffCompression.CNV_TIFF_COMPRESSION_CCITT_G4;
            pdf2Image.ImageResolution = TIFFResolution;
            pdf2Image.PageConversionTimeout = 3600000;
            pdf2Image.FileConversionTimeout = 43200000;

            try
            {
                oPDFConverter.LicenseKey = "<LicenseKey>";
                oPrinter.LicenseKey = "<LicenseKey>";
                // With endPage 0, empty strings are passed for the page range. Otherwise the range
                // from startPage to endPage is passed, so /startPage:2 /endPage:5 converts pages 2
                // through 5.
                if (endPage == 0)
                    pdf2Image.Convert(f.FullName, OutputFile(f), "", "", "");
                else
                    pdf2Image.Convert(f.FullName, OutputFile(f), "", startPage, endPage);
            }
            catch (COMException ex)
            {
                // A converter failure arrives as a COMException, and its message is printed before
                // the process exits with code 1.
                Console.WriteLine(ex.Message);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Builds the output path and creates the target folder if it is missing. Without a
        /// target folder, the TIFF is written beside the source.
        /// </summary>
        private static string OutputFile(FileInfo f)
        {
            // TargetFolder is a shared field, so the first call fixes it to the source's folder
            // for any later call.
            if (TargetFolder == null)
                TargetFolder = f.DirectoryName;
            if (!Directory.Exists(TargetFolder))
                Directory.CreateDirectory(TargetFolder);

            string outputPath;
            if (Output == null)
            {
                // For the source "C:\in\report.pdf" with no Output, this gives "C:\in\report.tif"
                // when no target is given.
                outputPath = TargetFolder + "\\" + Path.GetFileNameWithoutExtension(f.FullName) + ".tif";
            }
            else
            {
                // %FILENAME is replaced by the source name without its extension, so
                // "%FILENAME_g4.tif" becomes "report_g4.tif". This branch appends no ".tif" of its
                // own.
                string fileName = Output.Replace("%FILENAME", Path.GetFileNameWithoutExtension(f.FullName));
                outputPath = TargetFolder + "\\" + fileName;
            }
            WriteMessage(MessageTypes.INFORMATION, "Generating File : " + outputPath, "", "");
            return outputPath;
        }

        private static void WriteMessage(MessageTypes MessageType, string MessageText, string MessageObject, string MessageID)
        {
            // A leading space separates the object name from the message text, and only when an
            // object is given.
            if (MessageObject != "")
                MessageObject = string.Concat(" ", MessageObject);

            if (MessageType != MessageTypes.BANNER)
            {
                // This yields lines such as "INFORMATION: Generating File : C:\in\report.tif
                // [ProductID:ProductBuild]", with MessageID placed right after the type name.
                Console.WriteLine("{0}{3}: {1}{2} [{4}:{5}]",
                    MessageType, MessageText, MessageObject, MessageID, ProductID, ProductBuild);
            }

            switch (MessageType)
            {
                // A banner skips the formatted line and prints its text alone.
                case MessageTypes.BANNER:
                    Console.WriteLine(MessageText);
                    break;
                case MessageTypes.ERROR:
                    // Both branches end the process; only the exit code differs, 1 by default and
                    // 1000 when ContinueOnError is set.
                    if (!ContinueOnError)
                        Environment.Exit(1);
                    else
                        Environment.Exit(1000);
                    break;
                case MessageTypes.FATAL_ERROR:
                    Environment.Exit(1);
                    break;
            }
        }

        /// <summary>
        /// Reports a conversion COMException together with the file's full path, then ends the
        /// process with code 1, or 1000 when ContinueOnError is set.
        /// </summary>
        private static void ConversionError(COMException err, PrintJob oPrintJob, FileInfo f)
        {
            WriteMessage(MessageTypes.CONVERSION_ERROR, err.Message, f.FullName, "");
            // The print job's own result messages are added only for this one error code, and only
            // when a job object was supplied.
            if (err.ErrorCode == -2147155958 && oPrintJob != null)
            {
                WriteMessage(MessageTypes.CONVERSION_ERROR, oPrintJob.ConversionResultMessage, f.FullName, "");
                WriteMessage(MessageTypes.CONVERSION_ERROR, oPrintJob.PrinterResultMessage, f.FullName, "");
            }

            if (!ContinueOnError)
            {
                Console.WriteLine("Halting as /ContinueOnError is false or not set.");
                Environment.Exit(1);
            }
            else
            {
                Environment.Exit(1000);
            }

            if (ErrorFolder != null)
            {
                try
                {
                    string errorPath = ErrorFolder + "\\" + f.Name;
                    f.MoveTo(errorPath);
                    WriteMessage(MessageTypes.INFORMATION, "Moved File " + f.FullName + " To Error Folder :" + errorPath, "", "");
                }
                catch (Exception ex)
                {
                    WriteMessage(MessageTypes.ERROR, "Error Moving File to Error Folder : " + ex.Message, f.FullName, "");
                }
            }
        }
    }
}
