/*
 * Converts a PDF to PDF/A-1b from the command line: the first argument goes to the converter's
 * constructor, the second to ConvertPDFA, and the exit code reports the outcome.
 */
using System;
using PDFTech;

namespace pdfa
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {

                // The license is set on the PDFDocument class before any converter is built.
                PDFDocument.License = "YOUR-LICENSE-KEY";
                PDFCreationOptions creationOptions = new PDFCreationOptions();

                PDFAConverter converter = new PDFAConverter(args[0]);

                                Console.WriteLine("PDF/A-1b Processing :" + args[1]);
                                // A true result gives exit code 0 and false gives 1.
                                bool retValue = converter.ConvertPDFA(args[1]);
                                if (retValue)
                                {
                                    Console.WriteLine("PDF/A Conversion Completed");
                                    return 0;
                                }
                                else
                                {
                                    Console.WriteLine("PDF/A Conversion Failed");
                                    return 1;
                                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from passing fewer than two arguments, ends with
                // exit code 1.
                Console.WriteLine("Error : " + ex.Message+ex.StackTrace);
                return 1;
            }
        }
    }

}
