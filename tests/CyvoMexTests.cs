/*
 * Runs the CYVOMEX module through Session, which builds the example's Host and keeps each printed
 * output line with its time. Each test types commands, then compares what went out on TX$, or an
 * output's last value, with what it expects. Timed tests wait on the real clock and take seconds
 * each.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class CyvoMexTests
{
    /// <summary>
    /// The five layout feedbacks; after a VIEW reply exactly one of them is expected at 1.
    /// </summary>
    static readonly string[] Layouts = { "SINGLE1_FB", "SINGLE2_FB", "SIDEBYSIDE_FB", "BIGANDSMALL_FB", "PIP_FB" };

    [Fact]
    public void BasicLayoutsSendTheirCommands()
    {
        // Each press names a different input, so each is a 0-to-1 change and sends once, in the
        // order typed.
        Session session = new Session("CYVOMEX").Type("press BASIC_SINGLE1", "press BASIC_SINGLE2", "press BASIC_SIDEBYSIDE",
            "press BASIC_BIGANDSMALL", "press SWAP", "press BASIC_PIP");
        Assert.Equal(new[] { "<S1>", "<S2>", "<SS>", "<BS>", "<SW>", "<PPBR>" }, session.Sent);
    }

    [Fact]
    public void AdvancedLayoutsSendTheStartInputs()
    {
        Session session = new Session("CYVOMEX").Type("press ADV_SIDEBYSIDE", "press ADV_BIGANDSMALL", "press ADV_PIP");
        Assert.Equal(new[] { "<SS1>", "<BS1>", "<PPBR1>" }, session.Sent);
    }

    [Fact]
    public void SettingsPickThePipPositionAndInputs()
    {
        Session session = new Session("CYVOMEX").Type("set ADV_LEFT_INPUT 2", "set ADV_BACKGROUND_INPUT 2", "press ADV_BIGANDSMALL");
        // Each ADV_PIP is released so the next press is again a 0-to-1 change; without it only the
        // first would send. Locations 1, 2 and 4 are expected as PPTR, PPTL and PPBL.
        foreach (int location in new[] { 1, 2, 4 })
            session.Type($"set PIP_LOCATION {location}", "press ADV_PIP", "release ADV_PIP");
        Assert.Equal(new[] { "<BS2>", "<PPTR2>", "<PPTL2>", "<PPBL2>" }, session.Sent);
    }

    [Fact]
    public void BlackShowSaveAndPollSendTheirCommands()
    {
        Session session = new Session("CYVOMEX").Type("press BLACK", "press SHOW", "press SAVEASDEFAULT", "press POLL");
        Assert.Equal(new[] { "<BLK>", "<SHW>", "<SAVE>", "<GET>" }, session.Sent);
    }

    [Fact]
    public async Task HeldPollPollsOnABareReplyOnceUntilTheWaitEndsOrAButtonIsPressed()
    {
        // Expected: the press sends <GET>, the first bare ACK one more and the second none; SWAP
        // lets one of the next two ACKs poll again. Of the ACKs typed about 6 and 8.8 seconds in,
        // one more polls; after SHOW and the POLL release the last ACK sends nothing.
        Session session = new Session("CYVOMEX").Type("press POLL", @"rx ACK\r\n", @"rx ACK\r\n");
        await Task.Delay(3000);
        session.Type("press SWAP", @"rx ACK\r\n", @"rx ACK\r\n");
        await Task.Delay(3000);
        session.Type(@"rx ACK\r\n");
        await Task.Delay(2800);
        session.Type(@"rx ACK\r\n", "press SHOW", "release POLL", @"rx ACK\r\n");
        Assert.Equal(new[] { "<GET>", "<GET>", "<SW>", "<GET>", "<GET>", "<SHW>" }, session.Sent);
    }

    [Fact]
    public async Task RebootPollsTenSecondsLater()
    {
        Session session = new Session("CYVOMEX").Type("press REBOOTDEVICE");
        Assert.Equal(new[] { "<RST>" }, session.Sent);
        // SecondsUntilSent counts from its own call, just after the press, and returns infinity
        // after 12 seconds, which fails the range.
        Assert.InRange(await session.SecondsUntilSent("<GET>", 12), 9.5, 10.5);
    }

    [Fact]
    public async Task FactoryDefaultRebootsFourSecondsLaterThenPolls()
    {
        Session session = new Session("CYVOMEX").Type("press FACTORYDEFAULT");
        Assert.Equal(new[] { "<RSTR>" }, session.Sent);
        Assert.InRange(await session.SecondsUntilSent("<RST>", 6), 3.5, 4.5);
        // This count starts once <RST> is seen, so <GET> is expected about fourteen seconds after
        // the press.
        Assert.InRange(await session.SecondsUntilSent("<GET>", 12), 9.5, 10.5);
    }

    [Fact]
    public void StatusReplySetsTheOutputs()
    {
        // Each value keeps the space after =>, hence " 1.2"; with MODEL=2 the Input 1 to 3 lines
        // fill SOURCE1_RES to SOURCE3_RES.
        Session session = new Session("CYVOMEX", "MODEL=2").Type(@"rx FX3 => 1.2\rFPGA => 3.4\rEDID => 1080p\r"
            + @"Input 1 => 1080p60\rInput 2 => 720p60\rInput 3 => 480p\rVIEW => S2\rBLACK => enabled\rACK\r\n");
        Assert.Equal(new[] { " 1.2", " 3.4", " 1080p", " 1080p60", " 720p60", " 480p", "1" },
            new[] { "FX3_FIRMWARE", "FPGA_FIRMWARE", "EDID", "SOURCE1_RES", "SOURCE2_RES", "SOURCE3_RES", "BLACK_FB" }.Select(session.Last));
        session.Type(@"rx VIEW => S1\rBLACK => disabled\rACK\r\n");
        Assert.Equal(new[] { "-", "-", "0" }, new[] { "FX3_FIRMWARE", "SOURCE1_RES", "BLACK_FB" }.Select(session.Last));
    }

    [Fact]
    public void TheModelPicksTheResolutionLabels()
    {
        const string reply = @"rx CAM => 1080p\rCONT => 720p\rInput 1 => 480p\rACK\r\n";
        Session one = new Session("CYVOMEX", "MODEL=1").Type(reply), two = new Session("CYVOMEX", "MODEL=2").Type(reply);
        Assert.Equal(new[] { " 1080p", " 720p" }, new[] { "SOURCE1_RES", "SOURCE2_RES" }.Select(one.Last));
        // MODEL=1 never prints SOURCE3_RES, so Last finds no value and Enumerable.Last throws.
        Assert.Throws<InvalidOperationException>(() => one.Last("SOURCE3_RES"));
        Assert.Equal(new[] { " 480p", "-", "-" }, new[] { "SOURCE1_RES", "SOURCE2_RES", "SOURCE3_RES" }.Select(two.Last));
    }

    [Theory]
    [InlineData("S1", "SINGLE1_FB")]
    [InlineData("S2", "SINGLE2_FB")]
    [InlineData("SS2", "SIDEBYSIDE_FB", "LEFT_INPUT_FB=2")]
    [InlineData("BS2", "BIGANDSMALL_FB", "LEFT_INPUT_FB=2")]
    [InlineData("PPTR2", "PIP_FB", "BACKGROUND_INPUT_FB=2", "PIP_LOCATION_FB=1")]
    [InlineData("PPTL1", "PIP_FB", "BACKGROUND_INPUT_FB=1", "PIP_LOCATION_FB=2")]
    [InlineData("PPBR1", "PIP_FB", "PIP_LOCATION_FB=3")]
    [InlineData("PPBL1", "PIP_FB", "PIP_LOCATION_FB=4")]
    public void EachViewSetsItsOneLayoutFeedback(string view, string layout, params string[] more)
    {
        // The PPTL2 reply comes first, so each non-PIP case also checks that PIP_FB is cleared; a
        // layout feedback never printed would make Last throw.
        Session session = new Session("CYVOMEX").Type(@"rx VIEW => PPTL2\rACK\r\n", $@"rx VIEW => {view}\rACK\r\n");
        Assert.Equal(Layouts.Select(name => name == layout ? "1" : "0"), Layouts.Select(session.Last));
        foreach (string[] output in more.Select(pair => pair.Split('=')))
            Assert.Equal(output[1], session.Last(output[0]));
    }
}

/// <summary>
/// ConsoleCollection disables parallel runs, so no other test writes to the console while this one
/// captures it.
/// </summary>
[Collection("Console")]
public class CyvoMexErrorTests
{
    [Fact]
    public void OutOfRangeSettingsTraceTheirErrorAndKeepTheOldValue()
    {
        // Trace writes through Console.WriteLine, so the module's error lines land here; Session
        // keeps outputs off the console.
        StringWriter console = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(console);
        try
        {
            // Valid values of 2 come first; the out-of-range 5, 0 and 3 are expected to leave
            // them, so the presses send <SS2> and <PPTL2>.
            Session session = new Session("CYVOMEX").Type("set PIP_LOCATION 2", "set ADV_LEFT_INPUT 2", "set ADV_BACKGROUND_INPUT 2",
                "set PIP_LOCATION 5", "set ADV_LEFT_INPUT 0", "set ADV_BACKGROUND_INPUT 3", "press ADV_SIDEBYSIDE", "press ADV_PIP");
            Assert.Equal(new[] { "<SS2>", "<PPTL2>" }, session.Sent);
        }
        finally
        {
            Console.SetOut(before);
        }
        // Exactly these three lines are expected; RemoveEmptyEntries drops the empty piece after
        // the last newline.
        Assert.Equal(new[] { "Error: PIP_location value should be between 1 and 4", "Error: ADV_Left_Input value should be 1 or 2",
            "Error: ADV_Background_Input value should be 1 or 2" }, console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
