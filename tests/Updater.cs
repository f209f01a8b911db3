using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// A temporary copy of AutoUpdate's build folder with the application installed beside it, an
/// update server of the test's own on 127.0.0.1, and the X windows (xwininfo, xdotool) of the
/// AutoUpdate.exe started there.
/// </summary>
sealed class Updater : IDisposable
{
    public const string Notes = "更新说明：数据清理窗口";
    static readonly string Built = AppDomain.CurrentDomain.BaseDirectory;

    public readonly string Dir = Path.Combine(Path.GetTempPath(), "autoupdate-" + Guid.NewGuid().ToString("N"));
    public readonly string Url;
    /// <summary>What the server serves, by URL path.</summary>
    public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
    readonly List<string> requests = new List<string>();
    readonly HttpListener listener = new HttpListener();
    readonly ManualResetEventSlim gate = new ManualResetEventSlim(true);
    string held;
    /// <summary>This file's connection is reset halfway.</summary>
    public string Broken;
    Process process;

    public Updater(bool appInstalled = true)
    {
        DirectoryInfo bin = new DirectoryInfo(Built.TrimEnd(Path.DirectorySeparatorChar));
        string autoUpdate = Path.Combine(bin.Parent.Parent.Parent.Parent.FullName, "AutoUpdate", "bin", bin.Parent.Name, bin.Name);
        Directory.CreateDirectory(Dir);
        foreach (string file in Directory.GetFiles(autoUpdate))
        {
            File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
        }
        foreach (string file in new[] { "zalvarex.exe", "zalvarex.exe.config", "XLuSharpLibrary.dll" })
        {
            Files[file] = File.ReadAllBytes(Path.Combine(Built, file));
            if (appInstalled) File.Copy(Path.Combine(Built, file), Path.Combine(Dir, file));
        }
        Files["zh-CN/readme.txt"] = Encoding.UTF8.GetBytes("zh-CN");
        Files["ReadUpdata.txt"] = Encoding.GetEncoding("gb2312").GetBytes(Notes + "\r\n");

        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        File.WriteAllText(Path.Combine(Dir, "ConnectINF.xml"), "<ConnectINF><UpDateServer AppName=\"微美微信店面会员管理系统\" URL=\"" + Url + "\" /></ConnectINF>");
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
                catch (Exception) { }
            }
        }) { IsBackground = true }.Start();
    }

    /// <summary>Writes the release manifest that lists these files.</summary>
    public void Publish(string version, params string[] fileNames)
    {
        Files["AutoUpdate.xml"] = Encoding.UTF8.GetBytes("<AutoUpdater><UpdateInfo UpdateDate=\"2026-12-13\" AppName=\"zalvarex.exe\" Version=\"" + version + "\" /><UpdateFile>"
            + string.Concat(fileNames.Select(f => "<File FileName=\"" + f + "\" />")) + "</UpdateFile></AutoUpdater>");
    }

    public void StopServer()
    {
        listener.Stop();
    }

    /// <summary>From now on the server sends half of this file, then waits for Release.</summary>
    public void Hold(string file)
    {
        held = file;
        gate.Reset();
    }

    public void Release()
    {
        gate.Set();
    }

    public List<string> Requests
    {
        get { lock (requests) return requests.ToList(); }
    }

    public void WaitRequests(string file, int count)
    {
        Until(() => Requests.Count(r => r == file) >= count, "request " + count + " of " + file);
    }

    public void Start(string arg)
    {
        // Started from another folder, as from a shortcut: AutoUpdate finds its files by its own folder.
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "AutoUpdate.exe") + "\" " + arg) { WorkingDirectory = Path.GetTempPath(), UseShellExecute = false };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        process = Process.Start(start);
    }

    /// <summary>True when AutoUpdate asks (a Yes button shows), false when it starts the application.</summary>
    public bool Asks()
    {
        bool? asks = null;
        Until(() => (asks = Window("Yes") != null ? true : AppArgs() != null ? false : (bool?)null) != null, "a prompt or the application");
        return asks.Value;
    }

    /// <summary>
    /// Waits for the application to start from this folder, clicks one of its buttons to see it
    /// ask (so it found its library), and returns its arguments.
    /// </summary>
    public string[] StartedApp()
    {
        string[] args = null;
        Until(() => (args = AppArgs()) != null, "zalvarex.exe to start");
        Click("会员信息删除");
        Until(() => Window("Yes") != null, "zalvarex.exe to ask");
        return args;
    }

    string[] AppArgs()
    {
        foreach (string[] cmd in Processes())
        {
            int exe = Array.FindIndex(cmd, a => a.StartsWith(Dir) && a.EndsWith("zalvarex.exe"));
            if (exe >= 0) return cmd.Skip(exe + 1).ToArray();
        }
        return null;
    }

    /// <summary>The command lines of the processes started from this folder, pid first.</summary>
    IEnumerable<string[]> Processes()
    {
        foreach (string proc in Directory.GetDirectories("/proc").Where(d => Regex.IsMatch(Path.GetFileName(d), "^[0-9]+$")))
        {
            string[] cmd;
            try { cmd = File.ReadAllText(Path.Combine(proc, "cmdline")).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries); }
            catch (Exception) { continue; }
            if (cmd.Any(a => a.StartsWith(Dir))) yield return new[] { Path.GetFileName(proc) }.Concat(cmd).ToArray();
        }
    }

    /// <summary>What the file descriptors of the processes started from this folder point at.</summary>
    public string OpenFiles()
    {
        return string.Concat(Processes().Select(cmd => Run("ls", "-l /proc/" + cmd[0] + "/fd")));
    }

    /// <summary>Clicks the button of that name and, where it closes a message box, waits until it is gone.</summary>
    public void Click(string button)
    {
        string id = null;
        Until(() => (id = Window(button)) != null, "the button " + button);
        Run("xdotool", "mousemove --window " + id + " 10 10 click 1");
        if (button == "Yes" || button == "No") Until(() => Window(button) != id, button + " to close");
    }

    /// <summary>The id of the first shown window whose name is this, or starts with it when whole is false.</summary>
    public static string Window(string name, bool whole = true)
    {
        return Regex.Matches(Run("xwininfo", "-root -tree"), "(0x[0-9a-f]+) \"" + Regex.Escape(name) + (whole ? "\"" : "")).Cast<Match>()
            .Select(m => m.Groups[1].Value).FirstOrDefault(id => Run("xwininfo", "-id " + id).Contains("IsViewable"));
    }

    public static void Until(Func<bool> done, string what)
    {
        for (int i = 0; i < 300; i++)
        {
            if (done()) return;
            Thread.Sleep(100);
        }
        throw new TimeoutException("waited 30 s for " + what);
    }

    static string Run(string file, string args)
    {
        using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 }))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    void Serve(HttpListenerContext context)
    {
        string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
        lock (requests) requests.Add(path);
        try
        {
            byte[] body;
            if (!Files.TryGetValue(path, out body))
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (path == Broken)
            {
                context.Response.Redirect(Cut(body) + path);
                return;
            }
            // A connection a request, as from a plain static server.
            context.Response.KeepAlive = false;
            context.Response.ContentLength64 = body.Length;
            int sent = 0;
            if (path == held)
            {
                sent = body.Length / 2;
                context.Response.OutputStream.Write(body, 0, sent);
                context.Response.OutputStream.Flush();
                gate.Wait(30000);
            }
            context.Response.OutputStream.Write(body, sent, body.Length - sent);
        }
        catch (Exception) { }
        finally
        {
            try { context.Response.Close(); } catch (Exception) { }
        }
    }

    /// <summary>A server of one request that sends half of this body, then resets the connection.</summary>
    static string Cut(byte[] body)
    {
        TcpListener cut = new TcpListener(IPAddress.Loopback, 0);
        cut.Start();
        new Thread(() =>
        {
            using (Socket socket = cut.AcceptSocket())
            {
                socket.Receive(new byte[4096]);
                socket.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n"));
                socket.Send(body, body.Length / 2, SocketFlags.None);
                Thread.Sleep(1000); // time to take the headers and open the temp file
                socket.LingerState = new LingerOption(true, 0);
            }
            cut.Stop();
        }) { IsBackground = true }.Start();
        return "http://127.0.0.1:" + ((IPEndPoint)cut.LocalEndpoint).Port + "/";
    }

    public void Dispose()
    {
        foreach (string[] cmd in Processes())
        {
            try { Process.GetProcessById(int.Parse(cmd[0])).Kill(); } catch (Exception) { }
        }
        if (process != null) process.WaitForExit(5000);
        gate.Set();
        if (listener.IsListening) listener.Stop();
        Thread.Sleep(300);
        Directory.Delete(Dir, true);
    }
}
