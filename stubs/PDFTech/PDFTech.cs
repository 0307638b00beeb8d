// Stand-in for the PDFTech PDF library, which no package registry serves. PDFAConverter hands the
// PDF/A-1b conversion on to Ghostscript's pdfwrite device (gs).
using System.Diagnostics;
using System.IO;

namespace PDFTech
{
    public class PDFDocument
    {
        public static string License { get; set; }
    }

    public class PDFCreationOptions
    {
    }

    public class PDFAConverter
    {
        // Ghostscript's PDFA_def.ps reads srgb.icc, the output intent's profile, from the working
        // folder; Debian's ghostscript installs it here.
        private const string IccFolder = "/usr/share/color/icc/ghostscript";
        private readonly string sourcePath;

        public PDFAConverter(string sourcePath)
        {
            this.sourcePath = Path.GetFullPath(sourcePath);
        }

        /// <summary>
        /// Writes a PDF/A-1b copy of the source; false when Ghostscript fails.
        /// </summary>
        public bool ConvertPDFA(string outputPath)
        {
            ProcessStartInfo gs = new ProcessStartInfo("gs") { WorkingDirectory = IccFolder };
            foreach (string arg in new[] { "-q", "-dBATCH", "-dNOPAUSE", "-dNOOUTERSAVE", "-dPDFA=1",
                "-dPDFACompatibilityPolicy=1", "-sColorConversionStrategy=RGB", "--permit-file-read=srgb.icc",
                "-sDEVICE=pdfwrite", "-sOutputFile=" + Path.GetFullPath(outputPath), "PDFA_def.ps", sourcePath })
                gs.ArgumentList.Add(arg);
            using Process process = Process.Start(gs);
            process.WaitForExit();
            return process.ExitCode == 0;
        }
    }
}
