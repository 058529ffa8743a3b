/*
 * Runs the TALNETIA module through Session as the CYVOMEX tests do; here replies separate lines
 * with \r\n and there are four sources, each with a _RES and a _FB output.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class TalnetiaTests
{
    [Fact]
    public void SourceButtonsSelectTheirInput()
    {
        Session session = new Session("TALNETIA").Type("press SOURCE1", "press SOURCE2", "press SOURCE3", "press SOURCE4");
        Assert.Equal(new[] { "<IN1>", "<IN2>", "<IN3>", "<IN4>" }, session.Sent);
    }

    [Fact]
    public void BlackShowAndSaveSendTheirCommands()
    {
        Session session = new Session("TALNETIA").Type("press BLACK", "press SHOW", "press SAVEASDEFAULT");
        Assert.Equal(new[] { "<BLK>", "<SHW>", "<SAVE>" }, session.Sent);
    }

    [Fact]
    public async Task HeldPollPollsOnABareReplyOnceUntilTheWaitEndsOrAButtonIsPressed()
    {
        // Same trace as the CYVOMEX test, with SOURCE1 as the button that lets one later ACK poll;
        // about 8.8 seconds of delay.
        Session session = new Session("TALNETIA").Type("press POLL", @"rx ACK\r\n", @"rx ACK\r\n");
        await Task.Delay(3000);
        session.Type("press SOURCE1", @"rx ACK\r\n", @"rx ACK\r\n");
        await Task.Delay(3000);
        session.Type(@"rx ACK\r\n");
        await Task.Delay(2800);
        session.Type(@"rx ACK\r\n", "press SHOW", "release POLL", @"rx ACK\r\n");
        Assert.Equal(new[] { "<GET>", "<GET>", "<IN1>", "<GET>", "<GET>", "<SHW>" }, session.Sent);
    }

    [Fact]
    public async Task RebootPollsTenSecondsLater()
    {
        Session session = new Session("TALNETIA").Type("press REBOOTDEVICE");
        Assert.Equal(new[] { "<RST>" }, session.Sent);
        Assert.InRange(await session.SecondsUntilSent("<GET>", 12), 9.5, 10.5);
    }

    [Fact]
    public async Task FactoryDefaultRebootsFourSecondsLaterThenPolls()
    {
        Session session = new Session("TALNETIA").Type("press FACTORYDEFAULT");
        Assert.Equal(new[] { "<RSTR>" }, session.Sent);
        // Measured from the call, just after the press; <GET> is then counted from when <RST> is
        // seen.
        Assert.InRange(await session.SecondsUntilSent("<RST>", 6), 3.5, 4.5);
        Assert.InRange(await session.SecondsUntilSent("<GET>", 12), 9.5, 10.5);
    }

    [Fact]
    public void StatusReplySetsTheOutputs()
    {
        // VIEW => IN2 is expected to set SOURCE2_FB to 1 and the other three source feedbacks to
        // 0.
        Session session = new Session("TALNETIA").Type(@"rx FX3 => 1.2\r\nFPGA => 3.4\r\nEDID => 1080p\r\nInput 1 => 1080p60\r\n"
            + @"Input 2 => 720p60\r\nInput 3 => 480p\r\nInput 4 => none\r\nVIEW => IN2\r\nBLACK => enabled\r\nACK\r\n");
        Assert.Equal(new[] { " 1.2", " 3.4", " 1080p", " 1080p60", " 720p60", " 480p", " none", "0", "1", "0", "0", "1" },
            new[] { "FX3_FIRMWARE", "FPGA_FIRMWARE", "EDID", "SOURCE1_RES", "SOURCE2_RES", "SOURCE3_RES", "SOURCE4_RES",
                "SOURCE1_FB", "SOURCE2_FB", "SOURCE3_FB", "SOURCE4_FB", "BLACK_FB" }.Select(session.Last));
        // A reply in pieces is read whole when its ACK arrives; a piece is no bare ACK to poll on.
        session.Type("press POLL", @"rx FX3 => 1.3\r\nVIEW => IN3\r\n", @"rx BLACK => disabled\r\nACK\r\n");
        // POLL was not held during the first reply, so the press is the only send.
        Assert.Equal(new[] { "<GET>" }, session.Sent);
        // Values from both pieces are expected: FX3 and SOURCE3_FB from the first, BLACK_FB from
        // the second.
        Assert.Equal(new[] { " 1.3", "1", "0" }, new[] { "FX3_FIRMWARE", "SOURCE3_FB", "BLACK_FB" }.Select(session.Last));
    }

    [Fact]
    public void ALaterReplyMovesTheFeedbackAndDashesMissingLabels()
    {
        // The second reply lacks EDID and Input lines, so those outputs go to "-", and VIEW => IN3
        // moves the feedback from SOURCE2_FB to SOURCE3_FB.
        Session session = new Session("TALNETIA").Type(@"rx EDID => 1080p\r\nVIEW => IN2\r\nBLACK => enabled\r\nACK\r\n",
            @"rx FX3 => 1.3\r\nVIEW => IN3\r\nBLACK => disabled\r\nACK\r\n");
        Assert.Equal(new[] { " 1.3", "-", "-", "0", "1", "0" },
            new[] { "FX3_FIRMWARE", "EDID", "SOURCE1_RES", "SOURCE2_FB", "SOURCE3_FB", "BLACK_FB" }.Select(session.Last));
    }
}
