/*
 * Drives the Evnerix.Voice forms against a redis-server of the tests' own and checks what is
 * spoken, the counts the main form shows, how Redis records map to properties, and that
 * rules-window edits take effect. Tests run one at a time because they share Console.Out, the
 * SPEECH_OUT variable, the current directory and the files under config.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evnerix.Voice;
using Evnerix.Voice.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VoiceTests : IClassFixture<RedisServer>
{
    private readonly RedisServer redis;

    /// <summary>
    /// xUnit builds this class anew for each test, so every test starts with machine 1 at status 1
    /// and machine 2 at status 4. The current directory is set first so that the relative
    /// appsettings.json and config paths resolve in the output folder.
    /// </summary>
    public VoiceTests(RedisServer redis)
    {
        this.redis = redis;
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        JObject settings = JObject.Parse(File.ReadAllText("appsettings.json"));
        settings["App"]["RedisConn"] = redis.ConnectionString;
        File.WriteAllText("appsettings.json", settings.ToString());
        redis.Client.Del("CNC_EquipmentState");
        redis.Client.HSet("CNC_EquipmentState", "1", "{\"mn\":\"1\",\"status\":1}");
        redis.Client.HSet("CNC_EquipmentState", "2", "{\"mn\":\"2\",\"status\":4}");
    }

    /// <summary>
    /// Every weekday gets the same flag and one hour span. Under the default template, machine 1 at
    /// status 1 is expected to be spoken as 1号机运行.
    /// </summary>
    private static void WriteRules(int dayFlag, int sTime, int eTime, string template = "{0}号机{1}")
    {
        File.WriteAllText(@"config/TempData.json", new JObject
        {
            ["Template"] = template, ["Speed"] = 0, ["Time"] = 30, ["STime"] = sTime, ["ETime"] = eTime,
            ["Date"] = new JObject { ["Mon"] = dayFlag, ["Tues"] = dayFlag, ["Wed"] = dayFlag, ["Thur"] = dayFlag, ["Fri"] = dayFlag, ["Sat"] = dayFlag, ["Sun"] = dayFlag },
        }.ToString());
    }

    [Fact]
    public void StartRefusesALockedProjectAndPassesAnother()
    {
        Assert.False(LinsenceHelper.SystemValidate(InitConfig.GetBaseConfigEntity().ProjectId));
        Assert.True(LinsenceHelper.SystemValidate(1));
    }

    [Fact]
    public void ShownMainFormAnnouncesTheMachinesAndShowsTheirCounts()
    {
        WriteRules(1, 0, 24);
        using var spoken = new SpokenLines();
        var form = new FrmMain();
        form.Show();
        // The order between machines is not fixed, hence the sort. The counts follow from one
        // running machine and one faulted machine.
        Assert.Equal(new[] { "1号机运行", "2号机故障" }, spoken.WaitFor(2).OrderBy(l => l));
        Assert.Equal("1", form.Controls.Find("Running", true)[0].Text);
        Assert.Equal("1", form.Controls.Find("Fault", true)[0].Text);
        Assert.Equal("0", form.Controls.Find("Free", true)[0].Text);
        form.Close();
    }

    [Fact]
    public void RedisRecordsKeepTheirShortKeyedFields()
    {
        redis.Client.HSet("CNC_EquipmentState", "1", "{\"mn\":\"1\",\"status\":1,\"sl1\":\"35\",\"fre\":\"1200\",\"pn\":\"O1001\",\"tn\":7}");
        var state = Task.Run(() => new CSRedisHelper(redis.ConnectionString).GetCNCEquipmentStates()).Result.Single(s => s.mn == "1");
        // The short keys sl1, fre, pn and tn land in SpindleLoad1, FeedSpeed, PN and ToolNo.
        Assert.Equal(new object[] { 1, "35", "1200", "O1001", 7 }, new object[] { state.Status, state.SpindleLoad1, state.FeedSpeed, state.PN, state.ToolNo });
    }

    [Fact]
    public void NothingIsSpokenOnADayWhoseFlagIsZeroOrOutsideTheHours()
    {
        using var spoken = new SpokenLines();
        var form = new FrmMain();
        // A flag of 0 silences every day, and a span from 0 to 0 holds no hour. The Running count
        // is still updated even though nothing is spoken.
        WriteRules(0, 0, 24);
        Task.Run(form.Announce).Wait();
        WriteRules(1, 0, 0);
        Task.Run(form.Announce).Wait();
        Assert.Empty(spoken.Lines);
        Assert.Equal("1", form.Controls.Find("Running", true)[0].Text);
    }

    [Fact]
    public void RulesWindowSavesAnEditThatTheNextRoundUses()
    {
        WriteRules(1, 0, 24);
        var rules = new FrmRulesSetting();
        rules.Show();
        rules.Controls.Find("txtTemplate", true)[0].Text = "{0}号设备{1}";
        ((Button)rules.Controls.Find("btnSave", true)[0]).PerformClick();
        // Saving the edited template leaves the other fields, such as Time, as written.
        Assert.Equal(30, InitConfig.GetTempDataConfigEntity(@"config/TempData.json").Time);

        using var spoken = new SpokenLines();
        Task.Run(new FrmMain().Announce).Wait();
        Assert.Contains("1号设备运行", spoken.Lines);
    }

    [Fact]
    public void TestingWindowShowsTheResultOfGetMachineInfo()
    {
        Assert.Equal("99", new FrmTesting().Controls.Find("lblResult", true)[0].Text);
    }
}
