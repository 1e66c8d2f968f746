/*
 * Tests Form1 of Evnerix.VoiceTpm against ServerStandIn on the port named by the Url of the
 * VoiceTpm configuration section. It checks the work-instruction list the form fills, an empty
 * list when no data or no server answers, and the Read button speaking the chosen instruction.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evnerix.VoiceTpm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The OWMS server stand-in on the loopback port that the VoiceTpm section names.
/// </summary>
public sealed class OwmsServer : IDisposable
{
    private readonly int port = new Uri(((BaseConfig)ConfigurationManager.GetSection("VoiceTpm")).Url).Port;
    private ServerStandIn server;

    public OwmsServer()
    {
        Start();
    }

    /// <summary>
    /// Can be called again after Dispose, which the empty-list test does to bring the server back
    /// for the tests after it.
    /// </summary>
    public void Start()
    {
        server = new ServerStandIn(port);
    }

    public void Dispose()
    {
        server.Dispose();
    }
}

public class VoiceTpmTests : IClassFixture<OwmsServer>
{
    private readonly OwmsServer server;

    public VoiceTpmTests(OwmsServer server)
    {
        this.server = server;
    }

    private static ComboBox List(Form1 form) => (ComboBox)form.Controls.Find("wi_combobox", true)[0];

    [Fact]
    public void ListsTheInstructionsOfTheConfiguredCompanyAndProject()
    {
        ComboBox list = List(new Form1());
        Assert.Equal(new[] { "开机前检查润滑油位和气压", "装夹工件后确认夹具已锁紧", "首件加工完成后送检" }, list.Items.Cast<object>().Select(list.GetItemText));
        Assert.Equal("101", list.SelectedValue);
    }

    [Fact]
    public void ListIsEmptyForAPairThatTheServerDoesNotListOrAServerThatDoesNotAnswer()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wis.json");
        string data = File.ReadAllText(file);
        // The server program reads wis.json on each request, so changing the project id here makes
        // the configured pair unlisted until the file is restored.
        File.WriteAllText(file, data.Replace("\"projectId\": 2", "\"projectId\": 3"));
        try
        {
            Assert.Empty(List(new Form1()).Items);
        }
        finally
        {
            File.WriteAllText(file, data);
        }

        server.Dispose();
        try
        {
            Assert.Empty(List(new Form1()).Items);
        }
        finally
        {
            server.Start();
        }
    }

    [Fact]
    public void ReadButtonSpeaksTheChosenInstructionRepeatTimes()
    {
        var form = new Form1();
        form.Show();
        List(form).SelectedIndex = 1;
        // Collection starts after Show so that only the button's speech is counted, expected three
        // times over.
        using var spoken = new SpokenLines();
        ((Button)form.Controls.Find("btnRead", true)[0]).PerformClick();
        Assert.Equal(Enumerable.Repeat("装夹工件后确认夹具已锁紧", 3), spoken.Lines);
        form.Close();
    }
}
