/*
 * Tests a later Evnerix.Voice against its own redis-server and ServerStandIn, with the
 * configuration handed over in the Config environment variable. It covers the refused licence
 * check, announcements by mapped name filtered by per-status flags over two hour spans and
 * repeated, Redis field mapping, the rules window's Repeat and template, and the testing window
 * showing the licence file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evnerix.Voice;
using Evnerix.Voice.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Services : IDisposable
{
    public readonly RedisServer Redis = new RedisServer();
    private readonly ServerStandIn server = new ServerStandIn(Loopback.FreePort());

    public Services()
    {
        var config = new { Url = server.Url, ProjectId = 23, CompanyDesc = "Evnerix", RedisConn = Redis.ConnectionString };
        // Serialized twice, so the variable holds a quoted JSON string whose content is the
        // configuration object's JSON.
        Environment.SetEnvironmentVariable("Config", JsonConvert.SerializeObject(JsonConvert.SerializeObject(config)));
    }

    public void Dispose()
    {
        server.Dispose();
        Redis.Dispose();
    }
}

public class VoiceTests : IClassFixture<Services>
{
    private readonly Services services;

    /// <summary>
    /// Runs before every test: machine 1 at status 1, 9 at 4 and 3 at 3, which the shown-form test
    /// treats as running, fault and free.
    /// </summary>
    public VoiceTests(Services services)
    {
        this.services = services;
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        var redis = services.Redis.Client;
        redis.Del("CNC_EquipmentState");
        redis.HSet("CNC_EquipmentState", "1", "{\"mn\":\"1\",\"status\":1}");
        redis.HSet("CNC_EquipmentState", "9", "{\"mn\":\"9\",\"status\":4}");
        redis.HSet("CNC_EquipmentState", "3", "{\"mn\":\"3\",\"status\":3}");
    }

    /// <summary>
    /// Edits the existing TempData.json in place, so fields not set here keep their values. Free's
    /// flag of 0 keeps free machines silent, and Repeat 2 says each line twice.
    /// </summary>
    private static void WriteRules(int sTime, int eTime, int sTime2, int eTime2)
    {
        JObject rules = JObject.Parse(File.ReadAllText("config/TempData.json"));
        rules["Template"] = "{0}{1}";
        rules["MachineStatus"] = new JObject { ["Down"] = 1, ["Running"] = 1, ["Debug"] = 1, ["Free"] = 0, ["Fault"] = 1 };
        rules["Date"] = new JObject { ["Mon"] = 1, ["Tues"] = 1, ["Wed"] = 1, ["Thur"] = 1, ["Fri"] = 1, ["Sat"] = 1, ["Sun"] = 1 };
        rules["STime"] = sTime;
        rules["ETime"] = eTime;
        rules["STime2"] = sTime2;
        rules["ETime2"] = eTime2;
        rules["Repeat"] = 2;
        File.WriteAllText("config/TempData.json", rules.ToString());
    }

    [Fact]
    public void StartCheckIsRefusedByTheLicenceServer()
    {
        Assert.False(LinsenceHelper.SystemValidate(InitConfig.GetBaseConfigEntity().ProjectId));
    }

    [Fact]
    public void ShownMainFormAnnouncesByMappedNameAndStatusFlagAndShowsCounts()
    {
        WriteRules(0, 24, 0, 0);
        using var spoken = new SpokenLines();
        var form = new FrmMain();
        // Ordinal order puts 9 (U+0039) before the CJK name, and each line appears twice because
        // Repeat is 2.
        form.Show();
        // Machine 1 is mapped, 9 is not, and 3 is Free, whose flag is 0.
        Assert.Equal(new[] { "9故障", "9故障", "一号加工中心运行", "一号加工中心运行" }, spoken.WaitFor(4).OrderBy(l => l, StringComparer.Ordinal));
        // Machine 3 is still counted as free, though it is not spoken.
        Assert.Equal("1", form.Controls.Find("Free", true)[0].Text);
        Assert.Equal("1", form.Controls.Find("Fault", true)[0].Text);
        form.Close();
    }

    [Fact]
    public void RedisRecordsKeepTheirShortKeyedFields()
    {
        services.Redis.Client.HSet("CNC_EquipmentState", "1", "{\"mn\":\"1\",\"status\":1,\"ss1\":\"8000\",\"fro\":\"100\",\"spn\":\"O2002\",\"tn\":5}");
        var state = new CSRedisHelper(InitConfig.GetBaseConfigEntity().RedisConn).GetCNCEquipmentStates().Single(s => s.mn == "1");
        // The keys ss1, fro, spn and tn land in SpindleSpeed1, FeedRatio, SPN and ToolNo.
        Assert.Equal(new object[] { 1, "8000", "100", "O2002", 5 }, new object[] { state.Status, state.SpindleSpeed1, state.FeedRatio, state.SPN, state.ToolNo });
    }

    [Fact]
    public void SecondHourSpanAnnouncesTooAndNoSpanIsSilent()
    {
        using var spoken = new SpokenLines();
        WriteRules(0, 0, 0, 24);
        new FrmMain().Announce();
        // Only the second span covers the hour: two spoken machines times Repeat 2 give four
        // lines.
        Assert.Equal(4, spoken.Lines.Length);
        WriteRules(0, 0, 0, 0);
        new FrmMain().Announce();
        // Lines keeps every line since the collector was made, so a count still at four means the
        // round with no span spoke nothing.
        Assert.Equal(4, spoken.Lines.Length);
    }

    [Fact]
    public void RulesWindowSavesAnEditThatTheNextRoundUses()
    {
        WriteRules(0, 24, 0, 0);
        var rules = new FrmRulesSetting();
        rules.Show();
        rules.Controls.Find("txtTemplate", true)[0].Text = "{0}:{1}";
        ((NumericUpDown)rules.Controls.Find("numRepeat", true)[0]).Value = 1;
        ((Button)rules.Controls.Find("btnSave", true)[0]).PerformClick();

        using var spoken = new SpokenLines();
        new FrmMain().Announce();
        // Repeat set to 1 leaves one line per spoken machine.
        Assert.Equal(new[] { "9:故障", "一号加工中心:运行" }, spoken.Lines.OrderBy(l => l, StringComparer.Ordinal));
    }

    [Fact]
    public void TestingWindowShowsTheLicenceFile()
    {
        File.WriteAllText("config/lincense.txt", "shown text");
        try
        {
            Assert.Equal("shown text", new FrmTesting().Controls.Find("lblResult", true)[0].Text);
        }
        finally
        {
            // Reset to empty rather than to its earlier content.
            File.WriteAllText("config/lincense.txt", "");
        }
    }
}
