/*
 * Drives FtpUtility and SyncData against the FTP and web servers, checking each effect on the
 * shared downloads folder on disk. xUnit builds a new instance per test, so the constructor
 * empties downloads before every test and leaves only the Species/Backup and Backgrounds folders,
 * with no index files. Each instance also gets its own temporary folder for local files, which
 * Dispose deletes. The helpers Local, Index and ReadIndex create local files and read or write
 * index files directly on disk, so assertions can bypass the code under test.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using Newtonsoft.Json;
using SelneRo;

namespace SelneRo.Tests;

/// <summary>
/// Runs against the FTP and web servers that scripts/test.sh starts on 127.0.0.1; both serve
/// SELNERO_SERVER_ROOT, whose downloads/ folder is what the code reaches.
/// </summary>
public class ServerTests : IDisposable
{
    /// <summary>
    /// The five environment variables are read once per test run and must all be set. A null
    /// SELNERO_SERVER_ROOT makes Path.Combine throw before any test runs.
    /// </summary>
    private static readonly string Downloads = Path.Combine(Environment.GetEnvironmentVariable("SELNERO_SERVER_ROOT"), "downloads");
    private static readonly string Web = Environment.GetEnvironmentVariable("SELNERO_WEB_SERVER");
    private static readonly string Ftp = Environment.GetEnvironmentVariable("SELNERO_FTP_SERVER");
    private static readonly string User = Environment.GetEnvironmentVariable("SELNERO_FTP_USER");
    private static readonly string Password = Environment.GetEnvironmentVariable("SELNERO_FTP_PASSWORD");
    /// <summary>
    /// A fresh temporary folder per instance, so local files never leak between tests.
    /// </summary>
    private readonly string local = Directory.CreateTempSubdirectory("selnero-").FullName;

    public ServerTests()
    {
        // Everything under downloads is removed, including index files and ImageList.json. Tests
        // that need an index must write it with Index first.
        foreach (var dir in Directory.GetDirectories(Downloads))
            Directory.Delete(dir, true);
        foreach (var file in Directory.GetFiles(Downloads))
            File.Delete(file);
        Directory.CreateDirectory(Path.Combine(Downloads, "Species", "Backup"));
        Directory.CreateDirectory(Path.Combine(Downloads, "Backgrounds"));
    }

    public void Dispose() => Directory.Delete(local, true);

    /// <summary>
    /// With text, the file is written and its path returned. Without text, only the path is
    /// returned, to serve as a download target.
    /// </summary>
    private string Local(string name, string text = null)
    {
        string path = Path.Combine(local, name);
        if (text != null)
            File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// Writes a JSON array of the given names. With no names it writes [], an empty but valid
    /// index.
    /// </summary>
    private static void Index(string name, params string[] files) =>
        File.WriteAllText(Path.Combine(Downloads, name), JsonConvert.SerializeObject(files));

    private static List<string> ReadIndex(string name) =>
        JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(Path.Combine(Downloads, name)));

    [Fact]
    public void FilesMoveToAndFromTheServers()
    {
        FtpUtility.UploadFile(Local("notes.txt", "hello"), "notes.txt");
        Assert.Equal("hello", File.ReadAllText(Path.Combine(Downloads, "notes.txt")));

        FtpUtility.DownloadFile("notes.txt", Local("back.txt"));
        Assert.Equal("hello", File.ReadAllText(Local("back.txt")));

        FtpUtility.DownloadFileFromWeb(Web + "/notes.txt", Local("web.txt"));
        Assert.Equal("hello", File.ReadAllText(Local("web.txt")));

        File.WriteAllText(Path.Combine(Downloads, "version.txt"), "1.2");
        // CheckForUpdates compares the local version file with the server copy: equal text (1.2
        // and 1.2) gives false, a different value (1.1) gives true.
        Assert.False(FtpUtility.CheckForUpdates(Local("same.txt", "1.2"), "version.txt"));
        Assert.True(FtpUtility.CheckForUpdates(Local("old.txt", "1.1"), "version.txt"));

        // Ftp is joined here without a separator, while Web gets a leading slash.
        FtpUtility.UploadFileToFtp(Ftp + "direct.txt", "direct", new NetworkCredential(User, Password));
        Assert.Equal("direct", File.ReadAllText(Path.Combine(Downloads, "direct.txt")));

        FtpUtility.UpdateIndexFile(new List<string> { "a.json", "b.json" }, "Index.json", User, Password);
        Assert.Equal(new[] { "a.json", "b.json" }, ReadIndex("Index.json"));

        FtpUtility.DeleteFile("notes.txt");
        Assert.False(File.Exists(Path.Combine(Downloads, "notes.txt")));
    }

    [Fact]
    public void SpeciesAreSavedIndexedBackedUpAndRemoved()
    {
        // The index starts with Dwarf.json, so the new Elf.json must be appended after it.
        Index("LocalSpeciesIndex.json", "Dwarf.json");
        var elf = SyncDataTests.MakeSpecies("Elf");

        Assert.True(FtpUtility.SaveSpecies(elf, "Species", true));
        Assert.Equal(new[] { "Dwarf.json", "Elf.json" }, ReadIndex("LocalSpeciesIndex.json"));
        string saved = Path.Combine(Downloads, "Species", "Elf.json");
        Assert.Equal("Elf folk", JsonConvert.DeserializeObject<Species>(File.ReadAllText(saved), new TraitsConverter()).Description);

        elf.Description = "Changed";
        // Saving an existing species (false) copies the old file into Backup before overwriting.
        // The backup name is the file name, the machine name and a 14-digit stamp.
        Assert.True(FtpUtility.SaveSpecies(elf, "Species", false));
        string backup = Assert.Single(Directory.GetFiles(Path.Combine(Downloads, "Species", "Backup")));
        Assert.Matches(@"^Elf\.json\." + Environment.MachineName + @"\.\d{14}$", Path.GetFileName(backup));
        Assert.Contains("Elf folk", File.ReadAllText(backup));
        Assert.Contains("Changed", File.ReadAllText(saved));

        FtpUtility.SaveSpeciesList(new List<Species> { SyncDataTests.MakeSpecies("Orc") }, "Species");
        Assert.True(File.Exists(Path.Combine(Downloads, "Species", "Orc.json")));

        // RemoveSpeciesIndex takes the file name out of the index, leaving only Elf.json.
        FtpUtility.RemoveSpeciesIndex("Dwarf.json");
        Assert.Equal(new[] { "Elf.json" }, ReadIndex("LocalSpeciesIndex.json"));
    }

    [Fact]
    public void SpeciesAndBackgroundsLoadFromTheServers()
    {
        Index("LocalSpeciesIndex.json");
        Index("LocalBackgroundsIndex.json");
        var species = new List<Species> { SyncDataTests.MakeSpecies("Elf", SyncDataTests.Portrait(3, 3)), SyncDataTests.MakeSpecies("Orc", SyncDataTests.Portrait(2, 4)) };
        foreach (var one in species)
            Assert.True(FtpUtility.SaveSpecies(one, "Species", true));
        // InitGlobal fills Gloabal.AllBackgrounds, which this test takes its three backgrounds
        // from.
        Gloabal.InitGlobal();
        var backgrounds = Gloabal.AllBackgrounds.Take(3).ToList();
        foreach (var background in backgrounds)
            Assert.True(FtpUtility.SaveBackgrounds(background, "Backgrounds", true));
        // Each SaveBackgrounds call appends, so the index order equals the save order.
        Assert.Equal(backgrounds.Select(b => b.BackgroundName + ".json"), ReadIndex("LocalBackgroundsIndex.json"));

        // Content writes bitmaps as pixels, so the portraits must survive the upload and download
        // pixel for pixel.
        Assert.Equal(species.Select(SyncDataTests.Content), FtpUtility.LoadSpeciesFromWebFolder(Web).Select(SyncDataTests.Content));
        Assert.Equal(backgrounds.Select(SyncDataTests.Content), FtpUtility.LoadBackgroundsFromWebFolder(Web).Select(SyncDataTests.Content));

        var fromFtp = FtpUtility.LoadSpeciesFromFtpFolder("Species");
        Assert.Equal(new[] { "Elf", "Orc" }, fromFtp.Select(s => s.SpeciesName).Order());
        // This index is read from the working directory, not from downloads.
        // LoadSpeciesFromFtpFolder is expected to leave a local copy there.
        Assert.Equal(new[] { "Elf.json", "Orc.json" }, JsonConvert.DeserializeObject<List<string>>(File.ReadAllText("LocalSpeciesIndex.json")).Order());
    }

    [Fact]
    public void ImageListsAndImagesComeFromTheServers()
    {
        Directory.CreateDirectory(Path.Combine(Downloads, "Portraits"));
        // Only a.png should be listed. readme.txt shows that other extensions are filtered out.
        new Bitmap(30, 20).Save(Path.Combine(Downloads, "Portraits", "a.png"), ImageFormat.Png);
        File.WriteAllText(Path.Combine(Downloads, "Portraits", "readme.txt"), "not an image");

        Assert.True(FtpUtility.CreateJsonOfImagesOnFtp("Portraits"));
        var expected = new[] { Web + "/Portraits/a.png" };
        Assert.Equal(expected, FtpUtility.GetImageListFromJsonOnFtp());
        var list = FtpUtility.GetImageListFromHttp();
        Assert.Equal(expected, list);

        Assert.Equal(new Size(30, 20), FtpUtility.DownloadImageFromHttp(list, 0).Size);
        // The list holds web URLs, so the FTP download is given an ftp URL for the same file.
        Assert.Equal(new Size(30, 20), FtpUtility.DownloadImageFromFtp(new List<string> { Ftp + "Portraits/a.png" }, 0).Size);
        // The list has one entry, so index 1 and index -1 are rejected before any request.
        Assert.Null(FtpUtility.DownloadImageFromHttp(list, 1));
        Assert.Null(FtpUtility.DownloadImageFromFtp(list, -1));
    }

    [Fact]
    public void FailedDownloadsGiveNullOrFalse()
    {
        Assert.Null(FtpUtility.DownloadImageFromHttp(new List<string> { Web + "/missing.png" }, 0));
        // The constructor left no LocalSpeciesIndex.json, so saving a new species cannot read the
        // index and reports false.
        Assert.False(FtpUtility.SaveSpecies(SyncDataTests.MakeSpecies("Elf"), "Species", true));
        // No ImageList.json exists after the constructor's wipe, so the HTTP read fails and yields
        // an empty list.
        Assert.Empty(FtpUtility.GetImageListFromHttp());
        FtpUtility.DownloadFileFromWeb(Web + "/missing.txt", Local("missing.txt"));
        Assert.False(File.Exists(Local("missing.txt")));
    }

    [Fact]
    public void InternetCheckReachesTheConfiguredHost()
    {
        Assert.True(FtpUtility.CheckForInternetConnection());
    }

    [Fact]
    public void DownloadIsCachedAfterTheFirstTime()
    {
        File.WriteAllText(Path.Combine(Downloads, "data.txt"), "first");
        var sync = new SyncData();
        sync.DownloadFilesWithCaching(Web + "/data.txt", local);
        File.WriteAllText(Path.Combine(Downloads, "data.txt"), "second");
        // The server file changes between the two calls, but the second call must not download
        // again. The cached copy still reads "first".
        sync.DownloadFilesWithCaching(Web + "/data.txt", local);

        Assert.Equal("first", File.ReadAllText(Path.Combine(local, "data.txt")));
    }
}
