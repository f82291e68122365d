/*
 * Runs the desktop manager against its real save folder. Profile data lands in a subfolder named
 * after the profile, and meta data sits at the folder root, shared by every profile. Deleting a
 * profile removes only its subfolder. Each test uses its own profile and file names, so files from
 * the other test cannot affect its checks.
 */
using System.IO;
using Xunit;

namespace Elmetra
{
    public class StandalonePlatformManagerTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets a fresh manager;
        /// Initialize is never called.
        /// </summary>
        private readonly StandalonePlatformManager _platform = new StandalonePlatformManager();

        [Fact]
        public void SavesAndLoadsProfileAndMetaData()
        {
            var folder = _platform.GetSaveFolderPath();
            _platform.SaveJsonData("progress", "{\"level\":1}", false, "test_load_a");
            _platform.SaveJsonData("progress", "{\"level\":2}", false, "test_load_b");
            _platform.SaveJsonData("test_load_meta", "{\"volume\":3}", true, "test_load_a");

            // Checks the on-disk layout directly: folder, then profile, then file name.
            Assert.Equal("{\"level\":1}", File.ReadAllText(Path.Combine(folder, "test_load_a", "progress")));
            Assert.Equal("{\"volume\":3}", File.ReadAllText(Path.Combine(folder, "test_load_meta")));
            Assert.Equal("{\"level\":1}", _platform.LoadJsonData("progress", false, "test_load_a"));
            Assert.Equal("{\"level\":2}", _platform.LoadJsonData("progress", false, "test_load_b"));
            // Meta saved under profile a is read back under profile b, so the profile is ignored
            // for meta data.
            Assert.Equal("{\"volume\":3}", _platform.LoadJsonData("test_load_meta", true, "test_load_b"));
            // A file that was never saved loads as null, not as an empty string.
            Assert.Null(_platform.LoadJsonData("never_saved", false, "test_load_a"));
        }

        [Fact]
        public void DeletesOnlyTheProfile()
        {
            _platform.SaveJsonData("progress", "{\"level\":1}", false, "test_delete_a");
            _platform.SaveJsonData("progress", "{\"level\":2}", false, "test_delete_b");
            _platform.SaveJsonData("test_delete_meta", "{\"volume\":3}", true, "test_delete_a");

            _platform.DeleteProfile("test_delete_a");
            // Deleting a profile that has no folder must not throw.
            _platform.DeleteProfile("test_delete_never_saved");

            Assert.False(Directory.Exists(Path.Combine(_platform.GetSaveFolderPath(), "test_delete_a")));
            Assert.Null(_platform.LoadJsonData("progress", false, "test_delete_a"));
            Assert.Equal("{\"level\":2}", _platform.LoadJsonData("progress", false, "test_delete_b"));
            // Meta data survives deleting the profile that wrote it.
            Assert.Equal("{\"volume\":3}", _platform.LoadJsonData("test_delete_meta", true, "test_delete_b"));
        }
    }
}
