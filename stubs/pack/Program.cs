// Stand-in for the game's pack tool (pack.exe), which can't be had here. Called as
//   pack.exe "<pack file>" +"<folder>\<pattern>" /force
// it adds each file that matches the pattern into the pack file, replacing an entry of the same
// name. The pack file is kept as a zip archive; an empty file is taken as an empty pack.
using System.IO;
using System.IO.Compression;

class Program
{
    static void Main(string[] args)
    {
        string packFile = args[0].Replace('\\', Path.DirectorySeparatorChar);
        string pattern = args[1].TrimStart('+').Replace('\\', Path.DirectorySeparatorChar);

        using (ZipArchive archive = ZipFile.Open(packFile, ZipArchiveMode.Update))
        {
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(pattern), Path.GetFileName(pattern)))
            {
                string name = Path.GetFileName(file);
                ZipArchiveEntry entry = archive.GetEntry(name);
                if (entry != null)
                    entry.Delete();
                archive.CreateEntryFromFile(file, name);
            }
        }
    }
}
