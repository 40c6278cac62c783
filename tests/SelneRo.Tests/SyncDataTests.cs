/*
 * Round-trips species, backgrounds, images and locks through SyncData and checks the resizing
 * helpers and embedded resources. MakeSpecies and Portrait are also used by ServerTests, and
 * Content gives a comparable text form of a species or background, so saved and loaded objects are
 * compared as strings. Each instance works in its own temporary folder, which Dispose deletes.
 */
using System.Drawing;
using System.Reflection;
using Newtonsoft.Json;
using SelneRo;

namespace SelneRo.Tests;

public class SyncDataTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("selnero-").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    internal static Species MakeSpecies(string name, Bitmap portrait = null)
    {
        // One skill effect, so trait effects are part of what each round trip must preserve.
        var effects = new List<TraitEffects> { new() { Effects = TraitEffect.SKILL, SkillName = "Stealth", Values = 5, IncByDice = true, diceType = Character.ATTR.AGI } };
        // The description is name + " folk", which ServerTests checks as "Elf folk".
        var species = new Species(name, portrait, 5, 4, 3, 5, 2, 1, 6, 2, 10, 18, 80, 110, 250, 5.0f, 6.5f,
            new List<Traits> { new("Nimble", TraitType.EDGE, effects, "Quick on the feet") },
            new List<Traits> { new("Slow", TraitType.FLAW) }, name + " folk")
        {
            LPoffset = 2,
            NaturalHead = new Armor("Scales", Armor.LOCATION.HELMET, 0, Armor.Categories.ANCIENT, Armor.PROTECTION.LIGHT, 3, 1, 1, 1, 0, "", "Hard"),
        };
        return species;
    }

    internal static Bitmap Portrait(int width, int height)
    {
        var bitmap = new Bitmap(width, height);
        // Pixel (1, 1) is set, so both sides must be at least 2. Pixel-exact comparisons then
        // catch a blank or shifted image.
        bitmap.SetPixel(1, 1, Color.Red);
        return bitmap;
    }

    // What a species or background holds, written the same way for the saved and the loaded one;
    // a bitmap as its pixels, since a loaded one may have another pixel format.
    internal static string Content(object value) => JsonConvert.SerializeObject(value, new JsonSerializerSettings
    {
        Converters = { new Pixels(), new TraitsConverter(), new SkillConverter(), new MagicConverter() },
    });

    private class Pixels : JsonConverter<Bitmap>
    {
        /// <summary>
        /// Writes pixels row by row as ARGB integers joined by commas, so two bitmaps compare equal
        /// whenever their pixels match.
        /// </summary>
        public override void WriteJson(JsonWriter writer, Bitmap value, JsonSerializer serializer) => writer.WriteValue(string.Join(",",
            from y in Enumerable.Range(0, value.Height) from x in Enumerable.Range(0, value.Width) select value.GetPixel(x, y).ToArgb()));

        /// <summary>
        /// Content only serializes, so reading is never needed.
        /// </summary>
        public override Bitmap ReadJson(JsonReader reader, Type objectType, Bitmap existingValue, bool hasExistingValue, JsonSerializer serializer) =>
            throw new NotSupportedException();
    }

    [Fact]
    public void SpeciesSavedToAFolderLoadBackEqual()
    {
        var saved = new List<Species> { MakeSpecies("Elf", Portrait(4, 3)), MakeSpecies("Dwarf") };
        SyncData.SaveSpeciesList(saved, folder);

        // Files load in folder order, so both sides are sorted by name before comparing.
        var loaded = SyncData.LoadSpeciesFromFolder(folder).OrderBy(s => s.SpeciesName).ToList();

        Assert.Equal(saved.OrderBy(s => s.SpeciesName).Select(Content), loaded.Select(Content));
    }

    [Fact]
    public void BackgroundsSavedToAFolderLoadBackEqualAndAreIndexed()
    {
        Gloabal.InitGlobal();
        var saved = Gloabal.AllBackgrounds.ToList();
        SyncData.SaveBackgroundList(saved, folder);

        var loaded = SyncData.LoadBackgroundsFromFolder(folder);

        // Both sides are sorted as text, since load order need not match save order.
        Assert.Equal(saved.Select(Content).OrderBy(s => s), loaded.Select(Content).OrderBy(s => s));
        var bard = loaded.Single(b => b.BackgroundName == "Bard (Physical)");
        // The Picksecondary value of Bard (Physical) must come back as 23.
        Assert.Equal(23, bard.Picksecondary.PrimaryIndex);
        // The index is written in the working directory and lists the full paths of the saved
        // files, in Directory.GetFiles order.
        var index = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText("LocalBackgroundsIndex.json"));
        Assert.Equal(Directory.GetFiles(folder, "*.json"), index);
    }

    [Fact]
    public void SpeciesListRoundTripsThroughSystemTextJson()
    {
        var saved = new List<Species> { MakeSpecies("Elf", Portrait(4, 3)), MakeSpecies("Dwarf") };
        string path = Path.Combine(folder, "species.json");
        SyncData.SerializeSpeciesList(saved, path);
        // The file is written with System.Text.Json, which stores enums as camel-case strings such
        // as "skill".
        Assert.Contains("\"effects\": \"skill\"", File.ReadAllText(path));

        Assert.Equal(saved.Select(Content), SyncData.DeserializeSpeciesList(path).Select(Content));

        string binary = Path.Combine(folder, "species.bin");
        saved.RemoveAt(0); // the binary file's options have no bitmap converter
        SyncData.SaveJsonAsBinary(System.Text.Json.JsonSerializer.Serialize(saved, new System.Text.Json.JsonSerializerOptions
            { PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase }), binary);
        Assert.Equal(saved.Select(Content), SyncData.LoadSpeciesFromBinaryFile(binary).Select(Content));
    }

    [Fact]
    public void ASecondLockIsRefusedUntilTheFirstIsReleased()
    {
        string file = Path.Combine(folder, "Elf.json");
        // A lock held under one name refuses a second name until ReleaseLockFile removes it.
        Assert.True(SyncData.TryLockFile(file, "ana"));
        Assert.False(SyncData.TryLockFile(file, "bo"));
        SyncData.ReleaseLockFile(file);
        Assert.True(SyncData.TryLockFile(file, "bo"));
    }

    [Fact]
    public void ImagesAreShrunkSavedAndLoadedBack()
    {
        string path = Path.Combine(folder, "images.json");
        // Images are fitted into 100 by 100 before saving. 400 by 200 scales by a quarter to 100
        // by 50, and 50 by 80 already fits and stays as it is.
        SyncData.SaveImagePaths(new List<Image> { Portrait(400, 200), Portrait(50, 80) }, path, 100, 100);

        var loaded = SyncData.LoadImagePaths(path);

        Assert.Equal(new[] { new Size(100, 50), new Size(50, 80) }, loaded.Select(image => image.Size));
        // A missing list file gives an empty list rather than an exception.
        Assert.Empty(SyncData.LoadImagePaths(Path.Combine(folder, "missing.json")));
    }

    [Fact]
    public void ResizeFitsInsideTheBoxKeepingTheRatioAndNeverEnlarges()
    {
        // The scale is the smaller of the width and height ratios, capped at 1. 800 by 400 in 200
        // by 200 gives 0.25, so 200 by 100, and 30 by 20 stays unchanged.
        Assert.Equal(new Size(200, 100), ImageProcessing.ResizeImage(Portrait(800, 400), 200, 200).Size);
        Assert.Equal(new Size(100, 200), ImageProcessing.ResizeImage(Portrait(400, 800), 200, 200).Size);
        Assert.Equal(new Size(30, 20), ImageProcessing.ResizeImage(Portrait(30, 20), 200, 200).Size);
        Assert.Equal(new Size(200, 100), Images.ResizeImage(Portrait(800, 400), 200, 200).Size);
        Assert.Equal(new Size(30, 20), Images.ResizeImage(Portrait(30, 20), 200, 200).Size);
    }

    [Fact]
    public void EveryResourceImageLoads()
    {
        // The embedded resources must hold exactly 101 bitmap properties, with 67 of them in
        // Images.storedPics. The CSheet bytes must start with the PDF header.
        Assert.Equal(67, Images.storedPics.Count);
        Assert.All(Images.storedPics, Assert.NotNull);
        var bitmaps = typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(p => p.PropertyType == typeof(Bitmap)).ToList();
        Assert.Equal(101, bitmaps.Count);
        Assert.All(bitmaps, p => Assert.IsType<Bitmap>(p.GetValue(null)));
        Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(Properties.Resources.CSheet, 0, 4));
    }
}
