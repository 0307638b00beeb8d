/*
 * Runs the pdf2tiff program through Programs.Run and checks its exit code, its console text and
 * the TIFF it writes. AssertTiff then reopens that TIFF with LibTiff to compare the page count,
 * compression and X resolution. Each test takes a folder from Programs.FolderWithPdf that must
 * hold three.pdf, a three-page document, and text.pdf. Paths are joined with '\\' in the expected
 * message, so these tests assume Windows path separators.
 */
using System.IO;
using BitMiracle.LibTiff.Classic;
using Xunit;

namespace DocumentImaging.Tests
{
    public class Pdf2TiffTests
    {
        /// <summary>
        /// Each page is stored as one TIFF directory, so the number of directories is the page
        /// count.
        /// </summary>
        private static void AssertTiff(string path, int pages, Compression compression, int resolution)
        {
            using Tiff tiff = Tiff.Open(path, "r");
            Assert.Equal(pages, tiff.NumberOfDirectories());
            Assert.Equal(compression, (Compression)tiff.GetField(TiffTag.COMPRESSION)[0].ToInt());
            Assert.Equal(resolution, tiff.GetField(TiffTag.XRESOLUTION)[0].ToFloat());
        }

        [Fact]
        public void ConvertsTheWholeDocumentToGroup4At300Dpi()
        {
            string folder = Programs.FolderWithPdf();
            string target = Path.Combine(folder, "out");
            string source = "/Source=" + Path.Combine(folder, "three.pdf");

            // With no compression or resolution switch, the expected defaults are Group 4 fax at
            // 300 dpi, and the file is named after the source with a .tif extension.
            var (exitCode, output) = Programs.Run("pdf2tiff", source, "/Target=" + target);

            Assert.Equal(0, exitCode);
            Assert.Equal("INFORMATION: Generating File : " + target + "\\three.tif [PJ3:3.01.81130.01]", output.Trim());
            AssertTiff(Path.Combine(target, "three.tif"), 3, Compression.CCITTFAX4, 300);

            (exitCode, _) = Programs.Run("pdf2tiff", source);
            Assert.Equal(0, exitCode);
            AssertTiff(Path.Combine(folder, "three.tif"), 3, Compression.CCITTFAX4, 300);
        }

        [Fact]
        public void ConvertsAPageRangeToLzwUnderTheOutputPattern()
        {
            string folder = Programs.FolderWithPdf();

            // Pages 2 to 3 give a two-page file. %FILENAME in the Output pattern is replaced by
            // the source name without its extension, which gives three_part.tif.
            var (exitCode, _) = Programs.Run("pdf2tiff", "-Source:" + Path.Combine(folder, "three.pdf"), "-Target:" + folder,
                "--TIFFCompression", "LZW", "--TIFFResolution", "150", "/startPage=2", "/endPage=3", "/Output=%FILENAME_part.tif");

            Assert.Equal(0, exitCode);
            AssertTiff(Path.Combine(folder, "three_part.tif"), 2, Compression.LZW, 150);
        }

        [Fact]
        public void FailsOnABadResolutionOrASourceThatIsNotAPdf()
        {
            string folder = Programs.FolderWithPdf();
            string source = "/Source=" + Path.Combine(folder, "three.pdf");

            // A non-numeric resolution must stop the run before any TIFF is created.
            var (exitCode, output) = Programs.Run("pdf2tiff", source, "/Target=" + folder, "/TIFFResolution=high");
            Assert.Equal(1, exitCode);
            Assert.Equal("Invalid Resolution", output.Trim());
            Assert.False(File.Exists(Path.Combine(folder, "three.tif")));

            (exitCode, output) = Programs.Run("pdf2tiff", "/Source=" + Path.Combine(folder, "text.pdf"), "/Target=" + folder);
            Assert.Equal(1, exitCode);
            Assert.Contains("Error", output);
        }
    }
}
