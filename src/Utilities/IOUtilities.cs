/*
 * Small file-system helpers: create a new, randomly named folder under the temp path, replace a
 * file while keeping a backup, and read a whole text file.
 */
using System;
using System.IO;

namespace Galrora.CloudPad.Utilities
{
    static public class IOUtilities
    {
        public const string ErrorMsg_TempDirectoryExists 
                   = "Unable to create temp directory '{0}', path exists";
        // --------------------------------------------------------------------------
        static public string CreateTempDirectory()
        {
            return CreateTempDirectory(null);
        }
        // --------------------------------------------------------------------------
        static public string CreateTempDirectory(string prefix)
        {
            // The name is the prefix followed by a random name, placed under the system temp path;
            // a null prefix adds nothing.
            string tempDirectoryName = (prefix ?? "") + Path.GetRandomFileName();
            string fullPath = Path.Combine(Path.GetTempPath(), tempDirectoryName);
            // An existing folder is treated as an error rather than reused, so a successful call
            // returns a folder this call created.
            if (Directory.Exists(fullPath))
            {
                string errorMsg = string.Format(
                                        ErrorMsg_TempDirectoryExists, fullPath);
                throw new IOException(errorMsg);
            }
            Directory.CreateDirectory(fullPath);
            return fullPath;
        }
        // --------------------------------------------------------------------------
        static public void FileReplace(string sourceFilename, 
                                       string targetFilename,
                                       string backupFilename)
        {
            // With no target yet there is nothing to back up, so the source is simply moved into
            // place.
            if (File.Exists(targetFilename))
            {
                try
                {
                    // Moves the source into the target's place and keeps the old target as the
                    // backup; true tells Replace to ignore metadata merge errors.
                    File.Replace(sourceFilename, targetFilename, backupFilename, true);
                }
                catch (PlatformNotSupportedException)
                {
                    // File.Replace is not supported on all platforms, work-around
                    // for issue by saving off original file
                    if (File.Exists(targetFilename))
                    {
                        // File.Move with two arguments does not overwrite, so an existing backup
                        // is deleted before the old target is moved onto its name.
                        if (File.Exists(backupFilename))
                        {
                            // No protection on backup file which may exist
                            File.Delete(backupFilename);
                        }

                        File.Move(targetFilename, backupFilename);
                    }
                    // The source takes the target's name only after the old target has been moved
                    // aside.
                    File.Move(sourceFilename, targetFilename);
                }
            }
            else
            {
                File.Move(sourceFilename, targetFilename);
            }
        }
        // --------------------------------------------------------------------------
        static public string ReadTextFile(string filename)
        {
            // Opens the file read-only and returns its whole content as one string.
            using (FileStream input = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader reader = new StreamReader(input))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
