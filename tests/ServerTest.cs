/*
 * Each test builds a GameServer on a free loopback port with a new data folder, points the
 * process-wide PROGRAM_SERVER_URL variable at its Url, and then runs the game through Play.Run or
 * calls AppData's CGI methods directly. Afterwards the variable goes back to Play.NO_SERVER. The
 * title tests compare the screen dump and the opened URLs with and without a listening server, and
 * the ranking test checks the server's plain-text replies.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using main;
using server;
using Xunit;

// The game's requests reach the server stand-in through the setting; links open in the
// browser stand-in.
public class ServerTest
{
    private static int FreePort()
    {
        // Port 0 lets the operating system choose an unused loopback port, which is read back and
        // released for GameServer to bind.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint) l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Runs body with PROGRAM_SERVER_URL pointing at a stand-in server (or, unstarted, at nothing).
    private static void WithServer(bool start, Action<GameServer> body)
    {
        GameServer server = new GameServer(FreePort(), Play.NewDataFolder());
        // The variable is set before the server starts, so the unstarted case still points at a
        // port with no listener.
        Environment.SetEnvironmentVariable("PROGRAM_SERVER_URL", server.Url);
        try
        {
            if (start)
            {
                server.Start();
            }
            body(server);
        }
        finally
        {
            // This runs in finally so that a failed assertion still leaves later tests with no
            // server address.
            Environment.SetEnvironmentVariable("PROGRAM_SERVER_URL", Play.NO_SERVER);
            if (start)
            {
                server.Stop();
            }
        }
    }

    [Fact]
    public void TheTitleShowsTheServersBannerAndStartPageEntryAndTheBannerOpensItsLink()
    {
        WithServer(true, server =>
        {
            string output = Play.Run(Play.NewDataFolder(), "wait 60", "screen", "tap 120 5", "wait 2");
            Assert.Contains("touch id=0 value=0x2 ", output);  // the start page's menu entry
            // The tap at 120,5 in the run above falls inside this 16×16 rectangle (x 112–127, y
            // 0–15), which is why it opens the banner link.
            Assert.Contains("touch id=4 value=0x180001 rect=112,0,16,16", output);
            Assert.Contains("OPEN URL " + server.Url + "gm16/banner/android_ja.html", output);
        });
    }

    [Fact]
    public void WithoutTheServerTheTitleShowsNoBannerAndTheSiteKeyOpensTheSite()
    {
        WithServer(false, server =>
        {
            string output = Play.Run(Play.NewDataFolder(), "wait 60", "screen", "tap 60 250", "wait 2");
            Assert.Contains("\"スタート\"", output);
            Assert.DoesNotContain("touch id=0 value=0x2 ", output);
            Assert.DoesNotContain("0x180001", output);
            Assert.Contains("OPEN URL http://park.example/android/?pid=16&from=on50", output);
        });
    }

    [Fact]
    public void RegisteredScoresAreRankedByTheServer()
    {
        WithServer(true, server =>
        {
            AppData app = AppData.GetInstance();
            cfg.MyConfig.Init(null);
            // Each registration replies "OK\n1".
            Assert.Equal("OK\n1", Encoding.UTF8.GetString(app.CgiRegistScore("1", "500", "alice")));
            Assert.Equal("OK\n1", Encoding.UTF8.GetString(app.CgiRegistScore("1", "700", "bob")));
            // The ranking reply gives the count, then tab-separated rank, name and score, with
            // bob's 700 above alice's 500.
            Assert.Equal("OK\n2\n1\tbob\t700\n2\talice\t500\n", Encoding.UTF8.GetString(app.CgiRanking("1", "alice", "0")));
            // 700 is both the highest and the last registered score.
            Assert.Equal("OK\n700", Encoding.UTF8.GetString(app.CgiGetScore("1")));
        });
    }
}
