using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>Reads PDFs: files the program wrote, and pages printed to the CUPS printer "PDF" (cups-pdf writes them to ~/PDF).</summary>
    static class Pdf
    {
        public static readonly string PrintDir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        /// <summary>The text of a PDF (pdftotext -layout), each run of spaces made one, so a table row reads as its cells.</summary>
        public static string Text(string pdf)
        {
            var run = new ProcessStartInfo("pdftotext", "-layout -enc UTF-8 \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (var p = Process.Start(run))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return Regex.Replace(text, " +", " ");
            }
        }

        /// <summary>Waits for a page printed since <paramref name="since"/> whose text holds <paramref name="expect"/>; returns that text.</summary>
        public static string Printed(DateTime since, string expect)
        {
            for (int i = 0; i < 100; i++)
            {
                if (Directory.Exists(PrintDir))
                {
                    foreach (string file in Directory.GetFiles(PrintDir, "*.pdf").Where(f => File.GetLastWriteTimeUtc(f) >= since.ToUniversalTime().AddSeconds(-1)))
                    {
                        // cups-pdf may still be writing it.
                        long size = new FileInfo(file).Length;
                        Thread.Sleep(300);
                        if (new FileInfo(file).Length != size)
                            continue;
                        string text;
                        try { text = Text(file); } catch (Exception) { continue; }
                        if (text.Contains(expect))
                            return text;
                    }
                }
                Thread.Sleep(200);
            }
            throw new Xunit.Sdk.XunitException("no page holding \"" + expect + "\" was printed to " + PrintDir);
        }
    }
}
