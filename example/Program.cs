using System.Text;
using System;
using Fenletia.Apps.File;

namespace Fenletia.Apps.Example
{
    /// <summary>
    /// Appends the text (second argument) to the file (first argument), then reads the file back.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine(FileHelper.WriteFile(args[0], args[1], Encoding.UTF8, true));
            Console.Write(FileHelper.ReadFile(args[0], Encoding.UTF8));
        }
    }
}
