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

    // first byte (LI, version, mode), stratum; reference timestamp at 16, transmit at 40
    private static byte[] Packet(int b0, int stratum, int length, ulong reference, ulong transmit)
    {
        byte[] p = new byte[Math.Max(length, 48)];
        p[0] = (byte)b0; p[1] = (byte)stratum;
        for (int i = 0; i < 8; i++)
        {
            p[16 + i] = (byte)(reference >> (56 - 8 * i));
            p[40 + i] = (byte)(transmit >> (56 - 8 * i));
        }
        return p.Take(length).ToArray();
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
                using (Fake(Packet(0x24, 0, 48, 0, 1UL << 63)))
                    Assert.Equal("The response of the time server \"127.0.0.2\" could not be processed.", Press("127.0.0.2", button)[0]);
        }
        finally { Settings.Time.Timeout = timeout; }
    }

    [Fact]
    public void TimestampsAreNtpSecondsSince1900AndAFraction()
    {
        // 3913056000 s after 1900 is 2024-01-01 00:00 UTC; fraction 0x80000000 is half a second
        using (Fake(Packet(0x24, 2, 48, 3913055990UL << 32, (3913056000UL << 32) | 0x80000000UL)))
        {
            SNTPClient c = new SNTPClient("127.0.0.2");
            Assert.True(c.Connect(false, 2000));
            Assert.Equal(new DateTime(2024, 1, 1, 0, 0, 0, 500), c.TransmitTimestamp.ToUniversalTime());
            Assert.Equal(new DateTime(2023, 12, 31, 23, 59, 50), c.ReferenceTimestamp.ToUniversalTime());
        }
    }

    [Theory]
    [InlineData(0x24, 2, 48, true, true)]      // LI 0, version 4, mode 4 (server)
    [InlineData(0x5C, 15, 60, true, true)]     // LI 1 (leap second ahead), version 3; longer packet
    [InlineData(0xE4, 2, 48, true, false)]     // LI 3: server clock not synchronised
    [InlineData(0x23, 2, 48, true, false)]     // mode 3: a client's packet
    [InlineData(0x25, 2, 48, true, false)]     // mode 5: broadcast
    [InlineData(0x24, 0, 48, true, false)]     // stratum 0: kiss-o'-death
    [InlineData(0x24, 16, 48, true, false)]    // stratum 16: unsynchronised
    [InlineData(0x24, 2, 47, true, false)]     // short packet
    [InlineData(0x24, 2, 48, false, false)]    // transmit time zero
    public void AnswerIsValidOnlyAsRfc4330Says(int b0, int stratum, int length, bool transmitSet, bool valid)
    {
        using (Fake(Packet(b0, stratum, length, 3913056000UL << 32, transmitSet ? 3913056000UL << 32 : 0)))
        {
            SNTPClient c = new SNTPClient("127.0.0.2");
            c.Connect(false, 2000);
            Assert.Equal(valid, c.IsResponseValid());
        }
    }
}
