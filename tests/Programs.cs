using System.Diagnostics;
using System.IO;

namespace DocumentImaging.Tests
{
    /// <summary>
    /// Runs the built console programs as their users do, and makes the PDFs they convert.
    /// </summary>
    internal static class Programs
    {
        public static (int ExitCode, string Output) Run(string program, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, program + ".dll"));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            using Process process = Process.Start(start);
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }

        /// <summary>
        /// A fresh folder holding three.pdf, a PDF of three numbered pages drawn by Ghostscript, and
        /// text.pdf, a text file that is not a PDF.
        /// </summary>
        public static string FolderWithPdf()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            ProcessStartInfo gs = new ProcessStartInfo("gs") { WorkingDirectory = folder };
            foreach (string arg in new[] { "-q", "-sDEVICE=pdfwrite", "-o", "three.pdf", "-c",
                "1 1 3 { 72 720 moveto /Helvetica findfont 24 scalefont setfont 2 string cvs show showpage } for" })
                gs.ArgumentList.Add(arg);
            using Process process = Process.Start(gs);
            process.WaitForExit();
            File.WriteAllText(Path.Combine(folder, "text.pdf"), "not a PDF");
            return folder;
        }
    }
}
