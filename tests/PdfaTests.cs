/*
 * Runs the pdfa program with a positional input path and output path. It checks the printed
 * progress lines and that the written file carries PDF/A-1b identification in its metadata text.
 */
using System.IO;
using Xunit;

namespace DocumentImaging.Tests
{
    public class PdfaTests
    {
        [Fact]
        public void WritesAPdfA1bCopy()
        {
            string folder = Programs.FolderWithPdf();
            string output = Path.Combine(folder, "archive.pdf");

            var (exitCode, printed) = Programs.Run("pdfa", Path.Combine(folder, "three.pdf"), output);

            Assert.Equal(0, exitCode);
            Assert.Equal("PDF/A-1b Processing :" + output + "\nPDF/A Conversion Completed", printed.Trim());
            string pdf = File.ReadAllText(output);
            // Part 1 with conformance B marks the file as PDF/A-1b.
            Assert.Contains("pdfaid:part='1'", pdf);
            Assert.Contains("pdfaid:conformance='B'", pdf);
        }

        [Fact]
        public void FailsOnASourceThatIsNotAPdfOrAMissingArgument()
        {
            string folder = Programs.FolderWithPdf();

            // A rejected source still prints the processing line, so only the final line is
            // checked.
            var (exitCode, printed) = Programs.Run("pdfa", Path.Combine(folder, "text.pdf"), Path.Combine(folder, "archive.pdf"));
            Assert.Equal(1, exitCode);
            Assert.EndsWith("PDF/A Conversion Failed", printed.Trim());

            (exitCode, printed) = Programs.Run("pdfa");
            Assert.Equal(1, exitCode);
            Assert.StartsWith("Error : ", printed);
        }
    }
}
