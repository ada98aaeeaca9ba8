/*
 * Offers file and path helpers: hex digests of a file's contents under MD5, SHA-256, SHA-384 or
 * SHA-512, slicing of names at their last dot or separator, and file listings of a directory,
 * either at its top level or through every subdirectory. The digest methods return an empty string
 * when the file does not exist. For the recursive listing, a public entry point gives a per-thread
 * list field a new list, and a private recursive method then fills it, so the field must be set
 * before the recursion runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace PublicTools
{
    public static class FileExtend
    {
        /// <summary>
        /// 获取文件MD5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileMD5(string fileName)
        {
            string md5Str = "";
            // A missing file gives "" rather than an exception, and File.Exists also returns false
            // for a null or empty name, so those give "" as well.
            if (File.Exists(fileName))
            {
                // The hash object and the stream are both disposed when their blocks end, even if
                // hashing throws.
                using (var md5 = MD5.Create())
                {
                    using (var stream = File.OpenRead(fileName))
                    {
                        var hash = md5.ComputeHash(stream);
                        for (var i = 0; i < hash.Length; i++)
                        {
                            // Each byte becomes two uppercase hex digits, so an MD5 result is
                            // always 32 characters long.
                            md5Str += hash[i].ToString("X2");
                        }
                    }
                }
            }

            return md5Str;
        }

        /// <summary>
        /// 获取文件SHA256
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileSHA256(string fileName)
        {
            // Same steps as GetFileMD5 with SHA-256, giving 64 uppercase hex characters.
            string sha256Str = "";
            if (File.Exists(fileName))
            {
                using (var sha256 = SHA256.Create())
                {
                    using (var stream = File.OpenRead(fileName))
                    {
                        var hash = sha256.ComputeHash(stream);
                        for (var i = 0; i < hash.Length; i++)
                        {
                            sha256Str += hash[i].ToString("X2");
                        }
                    }
                }
            }

            return sha256Str;
        }

        /// <summary>
        /// 获取文件SHA384
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileSHA384(string fileName)
        {
            // Same steps with SHA-384, giving 96 uppercase hex characters.
            string sha384Str = "";
            if (File.Exists(fileName))
            {
                using (var sha384 = SHA384.Create())
                {
                    using (var stream = File.OpenRead(fileName))
                    {
                        var hash = sha384.ComputeHash(stream);
                        for (var i = 0; i < hash.Length; i++)
                        {
                            sha384Str += hash[i].ToString("X2");
                        }
                    }
                }
            }

            return sha384Str;
        }

        /// <summary>
        /// 获取文件SHA512
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileSHA512(string fileName)
        {
            // Same steps with SHA-512, giving 128 uppercase hex characters.
            string sha512Str = "";
            if (File.Exists(fileName))
            {
                using (var sha512 = SHA512.Create())
                {
                    using (var stream = File.OpenRead(fileName))
                    {
                        var hash = sha512.ComputeHash(stream);
                        for (var i = 0; i < hash.Length; i++)
                        {
                            sha512Str += hash[i].ToString("X2");
                        }
                    }
                }
            }

            return sha512Str;
        }

        /// <summary>
        /// 获取文件类型
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string GetFex(string filename)
        {
            // Takes what follows the last dot, so "a.tar.gz" gives "gz". With no dot, LastIndexOf
            // gives -1 and the whole string comes back; a dot only in a directory name gives the
            // text after that dot, separators included.
            return filename.Substring(filename.LastIndexOf(".") + 1);
        }

        /// <summary>
        /// 文件名-文件类型
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string GetWithoutFex(string filename)
        {
            // Keeps everything before the last dot, directory included: "C:\x\a.tar.gz" gives
            // "C:\x\a.tar". The string must contain a dot; with none, Substring receives -1 as its
            // length and throws ArgumentOutOfRangeException.
            return filename.Substring(0, filename.LastIndexOf("."));
        }

        /// <summary>
        /// 获取文件目录
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string GetDirectory(string filename)
        {
            // Cuts at the last backslash and drops it: "C:\x\a.txt" gives "C:\x". A path with no
            // backslash makes Substring throw ArgumentOutOfRangeException.
            return filename.Substring(0, filename.LastIndexOf("\\"));
        }

        /// <summary>
        /// 获取文件名-\目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileName(string path)
        {
            // Backslash is checked first, so a path mixing both separators is split only on
            // backslashes, and "a/b\c/d" gives "c/d". A path ending in its separator gives an
            // empty string.
            if (path.Contains("\\"))
            {
                string[] fileNames = path.Split('\\');
                return fileNames[fileNames.Length - 1];
            }
            else if (path.Contains("/"))
            {
                string[] fileNames = path.Split('/');
                return fileNames[fileNames.Length - 1];
            }
            else
            {
                return path;
            }
        }

        /// <summary>
        /// 获取文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileNameOnly(string path)
        {
            // Strips the directory and then the last extension, so "C:\x\a.tar.gz" gives "a.tar";
            // a file name without a dot throws.
            return GetFileNameNonExname(GetFileName(path));
        }

        /// <summary>
        /// 获取文件名-.文件类型
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileNameNonExname(string path)
        {
            string newName = GetFileName(path);
            // The file name must contain a dot; "README" makes Substring throw
            // ArgumentOutOfRangeException.
            newName = newName.Substring(0, newName.LastIndexOf("."));

            return newName;
        }

        /// <summary>
        /// 获取文件集
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static List<string> GetFiles(string path)
        {
            List<string> list = new List<string>();

            DirectoryInfo dirInfo = new DirectoryInfo(path);
            // Lists only the files directly inside the folder, as full paths; a missing folder
            // makes GetFiles throw DirectoryNotFoundException.
            foreach (var item in dirInfo.GetFiles())
            {
                list.Add(item.FullName);
            }
            return list;
        }

        /// <summary>
        /// Each thread has its own list, so GetAllFiles calls made at the same time from several
        /// threads do not mix their files.
        /// </summary>
        [System.ThreadStatic]
        private static List<string> _files;

        /// <summary>
        /// Adds a folder's own files before descending into each subfolder, so every folder's files
        /// come before those of its subfolders. It writes into _files and needs GetAllFiles to have
        /// set that field on the current thread first.
        /// </summary>
        private static void getAllFiles(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] files = dir.GetFiles();
            DirectoryInfo[] subDirs = dir.GetDirectories();

            if (files.Length != 0)
            {
                foreach (FileInfo f in files)
                {
                    _files.Add(f.FullName);
                }
            }

            if (subDirs.Length != 0)
            {
                foreach (DirectoryInfo d in subDirs)
                {
                    getAllFiles(d.FullName);
                }
            }
        }

        public static List<string> GetAllFiles(string path)
        {
            // A new list is assigned on every call, so a list returned earlier is never changed by
            // later calls.
            _files = new List<string>();
            getAllFiles(path);

            return _files;
        }
    }
}
