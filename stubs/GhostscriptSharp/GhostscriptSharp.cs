// A small replacement for the GhostscriptSharp package, which is not served here. It holds only the
// types and members that the thumbnail code calls, and renders by running the machine's Ghostscript
// (gs, the Debian package ghostscript) as a separate process.
namespace GhostscriptSharp
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;

    using GhostscriptSharp.Settings;

    public class GhostscriptSettings
    {
        public GhostscriptDevices Device { get; set; }

        public GhostscriptPages Page { get; set; }

        public Size Resolution { get; set; }

        public GhostscriptPageSize Size { get; set; }
    }

    public static class GhostscriptWrapper
    {
        /// <summary>
        /// Renders inputPath to outputPath with the settings' device, resolution and paper size,
        /// from page Start to page End unless AllPages is set. Throws with Ghostscript's own
        /// message when it fails.
        /// </summary>
        public static void GenerateOutput(string inputPath, string outputPath, GhostscriptSettings settings)
        {
            string arguments = String.Format(CultureInfo.InvariantCulture,
                "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE={0} -r{1}x{2} -sPAPERSIZE={3} -dFIXEDMEDIA -dPDFFitPage",
                settings.Device, settings.Resolution.Width, settings.Resolution.Height, settings.Size.Native);

            if (!settings.Page.AllPages)
            {
                arguments += String.Format(CultureInfo.InvariantCulture, " -dFirstPage={0} -dLastPage={1}",
                    settings.Page.Start, settings.Page.End);
            }

            arguments += " \"-sOutputFile=" + outputPath + "\" \"" + inputPath + "\"";

            ProcessStartInfo startInfo = new ProcessStartInfo("gs", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };

            using (Process gs = Process.Start(startInfo))
            {
                var error = gs.StandardError.ReadToEndAsync();
                string output = gs.StandardOutput.ReadToEnd();
                gs.WaitForExit();

                if (gs.ExitCode != 0)
                {
                    throw new InvalidOperationException(("Ghostscript failed: " + error.Result + output).Trim());
                }
            }
        }
    }
}

namespace GhostscriptSharp.Settings
{
    public enum GhostscriptDevices
    {
        pngalpha
    }

    public enum GhostscriptPageSizes
    {
        letter
    }

    public class GhostscriptPages
    {
        public int Start { get; set; }

        public int End { get; set; }

        public bool AllPages { get; set; }
    }

    public class GhostscriptPageSize
    {
        public GhostscriptPageSizes Native { get; set; }
    }
}
