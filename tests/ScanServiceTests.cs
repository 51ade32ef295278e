/*
 * Runs FindFolderGames on a throwaway folder tree of zero-filled .exe files of chosen sizes.
 */
using GameExplorerLite;
using Xunit;

public class ScanServiceTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own temp folder, which
    /// Dispose deletes recursively.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory("scan").FullName;

    public void Dispose() => Directory.Delete(_root, true);

    private string Exe(string relative, int size)
    {
        var path = Path.Combine(_root, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllBytes(path, new byte[size]);
        return path;
    }

    [Fact]
    public void FindFolderGames_takes_the_largest_real_exe_of_each_subfolder()
    {
        // Nested folders are searched. editor64.exe (20 bytes) beats editor.exe (10 bytes), while
        // setup.exe and unins000.exe are skipped despite their size.
        Exe("Editor/editor.exe", 10);
        var best = Exe("Editor/bin/editor64.exe", 20);
        Exe("Editor/setup.exe", 100);
        Exe("Editor/unins000.exe", 100);
        // Neither the 0-byte exe nor Docs, which holds no program, produces an entry, which leaves
        // exactly one.
        Exe("Empty/empty.exe", 0);
        File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(_root, "Docs")).FullName, "a.txt"), "x");

        var found = Assert.Single(ScanService.FindFolderGames(_root));
        Assert.Equal("Editor", found.Name);
        Assert.Equal(best, found.Path);
    }

    [Fact]
    public void FindFolderGames_takes_the_folder_itself_when_no_subfolder_has_a_program()
    {
        // With no program in any subfolder, the root becomes the single entry, named after the
        // root folder.
        var tool = Exe("tool.exe", 5);
        Directory.CreateDirectory(Path.Combine(_root, "Docs"));

        var found = Assert.Single(ScanService.FindFolderGames(_root));
        Assert.Equal(Path.GetFileName(_root), found.Name);
        Assert.Equal(tool, found.Path);
    }
}
