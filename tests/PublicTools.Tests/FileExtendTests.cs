/*
 * Xunit checks of file hashing, path splitting by string search, and folder listing. Each test
 * instance makes its own temporary folder with a sub folder, and Dispose removes it, so tests
 * don't see each other's files. The last test runs two listings at once on separate folders and
 * records whether either call returns a path from outside its own folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace PublicTools.Tests
{
    public class FileExtendTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so the folder name differs for each
        /// instance.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "PublicToolsTests" + Guid.NewGuid().ToString("N"));

        public FileExtendTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "sub"));
        }

        public void Dispose()
        {
            // The recursive delete also removes the x and y folders and their 600 files.
            Directory.Delete(root, true);
        }

        [Fact]
        public void FileHashesAreThoseOfItsUtf8Text()
        {
            string file = Path.Combine(root, "a.txt");
            // GetBytes writes no byte-order mark, so the file's bytes are exactly the UTF-8 text,
            // and matching hashes show that the string methods hash UTF-8.
            File.WriteAllBytes(file, Encoding.UTF8.GetBytes("中文abc"));

            Assert.Equal("中文abc".GetMD5(), FileExtend.GetFileMD5(file));
            Assert.Equal("中文abc".GetSHA256(), FileExtend.GetFileSHA256(file));
            Assert.Equal("中文abc".GetSHA384(), FileExtend.GetFileSHA384(file));
            Assert.Equal("中文abc".GetSHA512(), FileExtend.GetFileSHA512(file));
        }

        [Fact]
        public void MissingFileHashesToEmpty()
        {
            string file = Path.Combine(root, "missing.txt");
            // A missing file gives an empty string rather than an exception.
            Assert.Equal("", FileExtend.GetFileMD5(file));
            Assert.Equal("", FileExtend.GetFileSHA256(file));
            Assert.Equal("", FileExtend.GetFileSHA384(file));
            Assert.Equal("", FileExtend.GetFileSHA512(file));
        }

        [Fact]
        public void PathParts()
        {
            // The extension is the text after the last dot, and a name without a dot comes back
            // whole; GetWithoutFex keeps everything before that dot.
            Assert.Equal("txt", FileExtend.GetFex(@"C:\dir\a.b.txt"));
            Assert.Equal("noext", FileExtend.GetFex("noext"));
            Assert.Equal(@"C:\dir\a.b", FileExtend.GetWithoutFex(@"C:\dir\a.b.txt"));
            // GetDirectory splits at a backslash only, while GetFileName accepts either separator
            // or none.
            Assert.Equal(@"C:\dir", FileExtend.GetDirectory(@"C:\dir\a.txt"));
            Assert.Equal("a.txt", FileExtend.GetFileName(@"C:\dir\a.txt"));
            Assert.Equal("a.txt", FileExtend.GetFileName("/dir/a.txt"));
            Assert.Equal("a.txt", FileExtend.GetFileName("a.txt"));
            Assert.Equal("a.b", FileExtend.GetFileNameOnly("/dir/a.b.txt"));
            Assert.Equal("a", FileExtend.GetFileNameNonExname(@"C:\dir\a.txt"));
        }

        [Fact]
        public void PathPartsThrowWithoutTheirSeparator()
        {
            // Without the separator each method looks for, these throw, including GetDirectory on
            // a forward-slash path.
            Assert.Throws<ArgumentOutOfRangeException>(() => FileExtend.GetWithoutFex("noext"));
            Assert.Throws<ArgumentOutOfRangeException>(() => FileExtend.GetDirectory("/dir/a.txt"));
            Assert.Throws<ArgumentOutOfRangeException>(() => FileExtend.GetFileNameNonExname("/dir/noext"));
        }

        [Fact]
        public void FolderFilesTopLevelAndWholeTree()
        {
            string top = Path.Combine(root, "a.txt");
            string deep = Path.Combine(root, "sub", "b.txt");
            File.WriteAllText(top, "a");
            File.WriteAllText(deep, "b");

            // GetFiles lists only the top level and GetAllFiles includes sub folders, top file
            // first; a missing folder throws.
            Assert.Equal(new[] { top }, FileExtend.GetFiles(root));
            Assert.Equal(new[] { top, deep }, FileExtend.GetAllFiles(root));
            Assert.Throws<DirectoryNotFoundException>(() => FileExtend.GetFiles(Path.Combine(root, "none")));

            // Calls at the same time on two folders each get only their own folder's files.
            string[] folders = { Path.Combine(root, "x"), Path.Combine(root, "y") };
            foreach (string folder in folders)
            {
                Directory.CreateDirectory(folder);
                // 300 files per folder make each listing long enough for the two threads' calls to
                // overlap.
                for (int i = 0; i < 300; i++)
                {
                    File.WriteAllText(Path.Combine(folder, i + ".txt"), "");
                }
            }
            var mixed = new bool[2];
            // Each thread writes only its own flag, so no lock is needed. An exception also counts
            // as a failure, because one left to escape a thread would not fail the test.
            var threads = new[] { 0, 1 }.Select(k => new Thread(() =>
            {
                try
                {
                    for (int i = 0; i < 100; i++)
                    {
                        mixed[k] |= FileExtend.GetAllFiles(folders[k]).Any(f => !f.StartsWith(folders[k]));
                    }
                }
                catch (Exception)
                {
                    mixed[k] = true;
                }
            })).ToArray();
            Array.ForEach(threads, t => t.Start());
            // Joining before the assert makes sure both flags are final.
            Array.ForEach(threads, t => t.Join());
            Assert.Equal(new[] { false, false }, mixed);
        }
    }
}
