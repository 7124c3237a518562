/*
 * Tests FileHelper's synchronous and asynchronous write/read round trips and its error results.
 * xUnit builds a new instance per test, so each test gets its own temporary file, which Dispose
 * deletes afterwards.
 */
using System.Text;
using System.IO;
using System;
using System.Threading.Tasks;
using Xunit;

namespace Fenletia.Apps.File.Tests
{
    public class FileHelperTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();

        public void Dispose()
        {
            System.IO.File.Delete(path);
        }

        [Fact]
        public void WriteThenReadInShiftJis()
        {
            // Shift JIS is not built into .NET Core, so GetEncoding would throw without this
            // provider.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var sjis = Encoding.GetEncoding("shift_jis");

            Assert.True(FileHelper.WriteFile(path, "一行目", sjis));
            Assert.True(FileHelper.WriteFile(path, "二行目", sjis, true));
            Assert.Equal("一行目" + Environment.NewLine + "二行目" + Environment.NewLine, FileHelper.ReadFile(path, sjis));

            // Without the append flag the write is expected to replace the earlier lines.
            Assert.True(FileHelper.WriteFile(path, "三行目", sjis));
            Assert.Equal("三行目" + Environment.NewLine, FileHelper.ReadFile(path, sjis));
            // The byte comparison also checks that no byte-order mark or leftover bytes are
            // written.
            Assert.Equal(sjis.GetBytes("三行目" + Environment.NewLine), System.IO.File.ReadAllBytes(path));
        }

        [Fact]
        public async Task AsyncFormsWriteAndRead()
        {
            Assert.True(await FileHelper.WriteFileAsync(path, "一行目", Encoding.UTF8));
            Assert.True(await FileHelper.WriteFileAsync(path, "二行目", Encoding.UTF8, true));
            Assert.Equal("一行目" + Environment.NewLine + "二行目" + Environment.NewLine, await FileHelper.ReadFileAsync(path, Encoding.UTF8));
        }

        [Fact]
        public void ErrorPathsGiveEmptyTextMessageOrFalse()
        {
            // A fresh GUID name that is not created serves as both a missing file and a missing
            // directory.
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            Assert.Equal("", FileHelper.ReadFile(null, Encoding.UTF8));
            Assert.Equal("", FileHelper.ReadFile("", Encoding.UTF8));
            Assert.Equal("", FileHelper.ReadFile(missing, Encoding.UTF8));
            // An invalid path character is expected to give a non-empty message rather than empty
            // text.
            Assert.NotEmpty(FileHelper.ReadFile("a\0b", Encoding.UTF8));

            Assert.False(FileHelper.WriteFile(" ", "text", Encoding.UTF8));
            Assert.False(FileHelper.WriteFile(Path.Combine(missing, "a.txt"), "text", Encoding.UTF8));
        }
    }
}
