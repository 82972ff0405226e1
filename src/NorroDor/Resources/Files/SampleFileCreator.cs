using System;
using System.IO;
using System.Reflection;

namespace NorroDor.Resources.Files
{
    /// <summary>
    /// Copies the sample streets shipped with the program (embedded as NorroDor.Resources.Files.*.ssp)
    /// into a folder the user can write to.
    /// </summary>
    public class SampleFileCreator
    {
        private const string resourcePrefix = "NorroDor.Resources.Files.";

        public static string GetSampleFileDirectory()
        {
            // Per-user application data folder, so copying needs no rights beyond the current
            // user's.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "NorroDor", "Samples");
        }

        public void CopySamples()
        {
            // Any failure stops the remaining copies without a message.
            try
            {
                Assembly anAssembly = Assembly.GetExecutingAssembly();
                Directory.CreateDirectory(GetSampleFileDirectory());
                foreach (string aName in anAssembly.GetManifestResourceNames())
                {
                    // Only .ssp resources under the prefix are copied; default.ssp is deliberately
                    // left out of the samples.
                    if (!aName.StartsWith(resourcePrefix) || !aName.EndsWith(".ssp") || aName == resourcePrefix + "default.ssp")
                        continue;
                    // "NorroDor.Resources.Files.Town.ssp" becomes "Town.ssp" in the samples
                    // folder.
                    string aFileName = Path.Combine(GetSampleFileDirectory(), aName.Substring(resourcePrefix.Length));
                    // Existing files are never overwritten, so a user's changes to a sample
                    // survive later runs.
                    if (File.Exists(aFileName))
                        continue;
                    using (Stream aStream = anAssembly.GetManifestResourceStream(aName))
                    using (FileStream aFile = File.Create(aFileName))
                        aStream.CopyTo(aFile);
                }
            }
            catch
            {
                // samples are a convenience: the program runs without them
            }
        }
    }
}
