using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Runs the built AutoUpdate.exe from a temporary copy of its folder against the test's own
/// update server, and answers its windows as a user does.
/// </summary>
public class AutoUpdateTests
{
    /// <summary>
    /// AutoUpdate must pass this argument on unchanged to the application it starts.
    /// </summary>
    const string Arg = "store01";

    /// <summary>
    /// Two ways to have no update check: without ConnectINF.xml there is no server URL, and with
    /// the listener stopped every request fails. Either way the application must start at once.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void WithoutSettingsOrServerTheApplicationStartsDirectly(bool settings)
    {
        using (Updater u = new Updater())
        {
            if (settings) u.StopServer();
            else File.Delete(Path.Combine(u.Dir, "ConnectINF.xml"));

            u.Start(Arg);

            // StartedApp also clicks a button in the application and waits for its Yes prompt, so
            // this passes only if the application loaded its library.
            Assert.Equal(new[] { Arg }, u.StartedApp());
        }
    }

    [Fact]
    public void ACurrentApplicationStartsWithoutPrompt()
    {
        using (Updater u = new Updater())
        {
            // The same version as the installed one, so no prompt is expected.
            u.Publish("1.1.1.1", "zalvarex.exe");
            u.Start(Arg);

            Assert.False(u.Asks());
            Assert.Equal(new[] { Arg }, u.StartedApp());
        }
    }

    [Theory]
    [InlineData("2.0.0.0", true)]
    [InlineData("0.9.9.9", false)]
    [InlineData("1.2.0.0", true)]
    [InlineData("1.0.9.9", false)]
    [InlineData("1.1.2.0", true)]
    [InlineData("1.1.0.9", false)]
    [InlineData("1.1.1.2", true)]
    public void EachVersionPartDecidesWhenTheOnesBeforeItAreEqual(string version, bool asks)
    {
        using (Updater u = new Updater())
        {
            u.Publish(version, "zalvarex.exe");
            u.Start(Arg);

            Assert.Equal(asks, u.Asks());
        }
    }

    [Fact]
    public void NoToTheUpdateStartsTheOlderApplicationAsItIs()
    {
        using (Updater u = new Updater())
        {
            // A newer version whose list includes a file in a subfolder, to show that declining
            // fetches none of it.
            u.Publish("1.1.1.2", "zalvarex.exe", "zh-CN\\readme.txt");
            u.Start(Arg);

            u.Click("No");

            Assert.Equal(new[] { Arg }, u.StartedApp());
            // Requests holds the URL paths the server saw; no zalvarex.exe means nothing was
            // downloaded.
            Assert.DoesNotContain("zalvarex.exe", u.Requests);
            Assert.False(File.Exists(Path.Combine(u.Dir, "zh-CN", "readme.txt")));
        }
    }

    [Fact]
    public void DownloadInstallsEveryListedFileThenStartsTheNewApplication()
    {
        // Only AutoUpdate's own files are in the folder, so the application can come only from the
        // download.
        using (Updater u = new Updater(appInstalled: false))
        {
            u.Publish("1.1.1.1", "zalvarex.exe", "XLuSharpLibrary.dll", "zh-CN\\readme.txt");
            // Left in temp/ by an update whose window was closed midway, longer than the new file.
            Directory.CreateDirectory(Path.Combine(u.Dir, "temp"));
            // One byte longer than the served file, so a download that overwrote it without
            // truncating would leave a trailing byte and fail the comparison below.
            File.WriteAllBytes(Path.Combine(u.Dir, "temp", "zalvarex.exe"), new byte[u.Files["zalvarex.exe"].Length + 1]);
            u.Start(Arg);
            u.Click("Yes");

            // The update window's title holds the server URL; the Notes check matches a window
            // name that starts with the text of ReadUpdata.txt.
            Updater.Until(() => Updater.Window(u.Url) != null, "the update window with the server's URL");
            Assert.NotNull(Updater.Window(Updater.Notes, whole: false));
            // The second Yes answers the prompt that follows the finished download, after which
            // the application must start.
            u.Click("下载");
            u.Click("Yes");

            Assert.Equal(new[] { Arg }, u.StartedApp());
            // The manifest names the readme with a backslash, but the server and this check use
            // zh-CN/readme.txt, so it must land in a zh-CN subfolder.
            Assert.All(new[] { "zalvarex.exe", "XLuSharpLibrary.dll", "zh-CN/readme.txt" },
                f => Assert.Equal(u.Files[f], File.ReadAllBytes(Path.Combine(u.Dir, f))));
            // The stale file must go too.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(u.Dir, "temp")));
        }
    }

    [Fact]
    public void InterruptPausesDownloadResumesFromThatFileAndCancelEmptiesTemp()
    {
        using (Updater u = new Updater(appInstalled: false))
        {
            u.Publish("1.1.1.1", "XLuSharpLibrary.dll", "zalvarex.exe");
            // XLuSharpLibrary.dll is listed first and downloads whole; zalvarex.exe stops at half
            // until Release.
            u.Hold("zalvarex.exe");
            u.Start(Arg);
            u.Click("Yes");
            u.Click("下载");
            u.WaitRequests("zalvarex.exe", 1);
            // Pauses while zalvarex.exe is half sent.
            u.Click("中断");
            u.Release();
            u.WaitRequests("zalvarex.exe", 2);
            // Lets requests still under way arrive, so sent counts everything before 下载 is pressed
            // again.
            System.Threading.Thread.Sleep(1000);
            int sent = u.Requests.Count;

            u.Hold("zalvarex.exe");
            u.Click("下载");
            u.WaitRequests("zalvarex.exe", 3);

            // After resuming, the first request is zalvarex.exe, not the finished library, so the
            // download resumes from the file it was paused on.
            Assert.Equal("zalvarex.exe", u.Requests[sent]);
            u.Click("中断");
            // Before the download has seen this pause, 下载 starts no second one.
            u.Click("下载");
            // Gives a second download time to start if 下载 were to start one.
            System.Threading.Thread.Sleep(1000);
            u.Release();
            u.WaitRequests("zalvarex.exe", 4);
            System.Threading.Thread.Sleep(1000);
            // While paused, the finished library waits in temp/ and is not yet placed in the
            // folder.
            Assert.True(File.Exists(Path.Combine(u.Dir, "temp", "XLuSharpLibrary.dll")));

            // Cancelling must empty temp/ and leave neither file installed.
            u.Click("取消");

            Updater.Until(() => Directory.GetFileSystemEntries(Path.Combine(u.Dir, "temp")).Length == 0, "temp to be emptied");
            Assert.False(File.Exists(Path.Combine(u.Dir, "zalvarex.exe")));
            Assert.False(File.Exists(Path.Combine(u.Dir, "XLuSharpLibrary.dll")));
        }
    }

    /// <summary>
    /// missing.dll is not served (404), ..\outside.txt names a place outside the folder, and
    /// broken.dll is reset halfway through. Each must stop the update with nothing placed.
    /// </summary>
    [Theory]
    [InlineData("missing.dll")]
    [InlineData("..\\outside.txt")]
    [InlineData("broken.dll")]
    public void AFileThatCannotBeFetchedOrPlacedStopsTheUpdate(string file)
    {
        using (Updater u = new Updater(appInstalled: false))
        {
            // The server has a body for outside.txt, so the ..\ name can be fetched and only
            // placing it is tested.
            u.Files["outside.txt"] = new byte[] { 1 };
            // Large enough that half of it arrives before the connection reset.
            u.Files["broken.dll"] = new byte[100000];
            u.Broken = "broken.dll";
            u.Publish("1.1.1.1", "zalvarex.exe", file);
            u.Start(Arg);
            u.Click("Yes");
            u.Click("下载");

            // Waits by the last path segment: ..\outside.txt is requested as outside.txt.
            u.WaitRequests(Path.GetFileName(file.Replace('\\', '/')), 1);
            Updater.Until(() => Directory.GetFileSystemEntries(Path.Combine(u.Dir, "temp")).Length == 0, "temp to be emptied");
            Assert.False(File.Exists(Path.Combine(u.Dir, "zalvarex.exe")));
            Assert.False(File.Exists(Path.Combine(u.Dir, "outside.txt")));
            Assert.False(File.Exists(Path.Combine(u.Dir, "..", "outside.txt")));
            // OpenFiles is the ls -l listing of the processes' descriptors; this substring check
            // also fails on any open file inside temp/.
            Assert.DoesNotContain(Path.Combine(u.Dir, "temp"), u.OpenFiles());
        }
    }
}
