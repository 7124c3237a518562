/*
 * Reads and writes whole text files in a caller-chosen encoding, and reports failures through
 * return values instead of exceptions. The async methods run the synchronous ones on a task
 * started with Task.Factory.StartNew, so both paths give the same results.
 */
using System.Text;
using System.IO;
using System;
using System.Threading.Tasks;

namespace Fenletia.Apps.File
{
    /// <summary>
    /// ファイル 読み書きを補助するクラス
    /// </summary>
    public class FileHelper
    {

        public static string
        ReadFile(
            string fileURL,
            Encoding EncMode)
        {
            var sb = new StringBuilder();

            try
            {
                // A null, empty or nonexistent path skips reading, so a missing file and an empty
                // file both return an empty string.
                if (!string.IsNullOrEmpty(fileURL) &&
                    new System.IO.FileInfo(fileURL).Exists)
                {
                    using (StreamReader sr = new StreamReader(
                           fileURL,
                           EncMode))
                    {
                        sb.Append(sr.ReadToEnd());
                        sr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the partial text is dropped and the exception message is
                // returned in its place, so the result may be error text rather than file content.
                sb.Clear();
                sb.Append(ex.Message);
            }

            return sb.ToString();
        }

        public static Task<string>
        ReadFileAsync(
            string fileURL,
            Encoding EncMode)
        {
            return Task.Factory.StartNew<string>(() =>
            {
                return ReadFile(
                    fileURL,
                    EncMode);
            });
        }

        public static bool
        WriteFile(
            string fileURL,
            string bodyText,
            Encoding EncMode,
            bool IsAppend = false)
        {

            bool IsSuccessful = false;

            try
            {
                // A null or whitespace-only path returns false without touching the disk.
                if (!string.IsNullOrWhiteSpace(fileURL))
                {
                    // IsAppend true adds to the end of an existing file and false overwrites it;
                    // either way the file is created if absent.
                    using (StreamWriter sw = new StreamWriter(
                           fileURL,
                           IsAppend,
                           EncMode))
                    {
                        // WriteLine adds a line terminator after bodyText, so each appending call
                        // ends its text on its own line.
                        sw.WriteLine(bodyText);
                        sw.Close();
                        // This is reached only after the write and close finish without throwing.
                        IsSuccessful = true;
                    }
                }
            }
            catch
            {
                IsSuccessful = false;
            }


            return IsSuccessful;
        }

        public static Task<bool>
        WriteFileAsync(
            string fileURL,
            string bodyText,
            Encoding EncMode,
            bool IsAppend = false)
        {
            return Task.Factory.StartNew<bool>(() =>
            {
                return WriteFile(
                    fileURL,
                    bodyText,
                    EncMode,
                    IsAppend);
            });
        }



    }
}
