using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using eToolz;
using Xunit;

[Collection("App")]
public class TimeTests
{
    private readonly App app;
    public TimeTests(App app) { this.app = app; }

    // chooses the server in the list, presses the button, lets the timer tick once; returns the
    // labels server time, difference and last update
    private string[] Press(string server, string button)
    {
        // never press "set" where the Windows call could change this machine's clock
        if (button == "btnTimeSetTime_Click")
            Assert.Throws<EntryPointNotFoundException>(() => Marshal.Prelink(typeof(SNTPClient).GetMethod("SetSystemTime", BindingFlags.NonPublic | BindingFlags.Static)));
        return app.Run(() =>
        {
            ComboBox cmb = app.Get<ComboBox>("cmbTimeServer");
            if (!cmb.Items.Contains(server)) cmb.Items.Insert(0, server);
            cmb.SelectedItem = server;
            app.Call(button, app.Form, EventArgs.Empty);
            app.Call("timerTime_Tick", app.Form, EventArgs.Empty);
            return new[] { "lblTimeServerLocal", "lblTimeDifference", "lblTimeServerUpdate" }.Select(n => app.Get<Label>(n).Text).ToArray();
        });
    }

    // a fake NTP server on 127.0.0.2:123 (chrony holds only 127.0.0.1) answering the next request
    // with the packet, or never when it is null
    private static UdpClient Fake(byte[] answer)
    {
        UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 123));
        if (answer != null)
            u.ReceiveAsync().ContinueWith(t => u.Send(answer, answer.Length, t.Result.RemoteEndPoint));
        return u;
    }

    // a 48-byte answer: first byte (LI, version, mode), stratum, transmit timestamp at 40
    private static byte[] Packet(int b0, int stratum, ulong transmit)
    {
        byte[] p = new byte[48];
        p[0] = (byte)b0; p[1] = (byte)stratum;
        for (int i = 0; i < 8; i++)
            p[40 + i] = (byte)(transmit >> (56 - 8 * i));
        return p;
    }

    [Fact]
    public void StartShowsTheLocalServersTimeAndSettingTheClockFailsHere()
    {
        string[] l = Press("127.0.0.1", "btnTimeStart_Click");
        Assert.True((DateTime.Parse(l[0]) - DateTime.Now).Duration() < TimeSpan.FromSeconds(5), l[0]);
        Assert.True(TimeSpan.Parse(l[1]).Duration() < TimeSpan.FromSeconds(5), l[1]);
        Assert.Matches(@" \([\d.:]+ ago\)$", l[2]);
        Assert.Equal("The system time could not be set.", Press("127.0.0.1", "btnTimeSetTime_Click")[0]);
    }

    [Fact]
    public void SilentOrBadServerShowsTheToolsMessages()
    {
        int timeout = Settings.Time.Timeout;
        Settings.Time.Timeout = 300;
        try
        {
            using (Fake(null))
                Assert.Equal("The time server \"127.0.0.2\" could not be reached.", Press("127.0.0.2", "btnTimeStart_Click")[0]);
            // an invalid answer sets no clock: "set" too tells of the answer
            foreach (string button in new[] { "btnTimeStart_Click", "btnTimeSetTime_Click" })
                using (Fake(Packet(0x24, 0, 1UL << 63)))
                    Assert.Equal("The response of the time server \"127.0.0.2\" could not be processed.", Press("127.0.0.2", button)[0]);
        }
        finally { Settings.Time.Timeout = timeout; }
    }
}
