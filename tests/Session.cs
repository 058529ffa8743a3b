using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

// Drives one module as the example host does, and keeps each line it prints with the time it came.
sealed class Session
{
    /// <summary>
    /// Locked because delayed sends print while a test is reading the list.
    /// </summary>
    readonly List<(string Line, TimeSpan At)> printed = new List<(string, TimeSpan)>();
    readonly Stopwatch clock = Stopwatch.StartNew();
    readonly Host host;

    public Session(params string[] args)
    {
        // Each printed line is stamped with the time since the session was created.
        host = new Host(args, line => { lock (printed) printed.Add((line, clock.Elapsed)); });
    }

    public Session Type(params string[] commands)
    {
        foreach (string command in commands)
            host.Command(command);
        // Returns itself so commands can be chained.
        return this;
    }

    /// What went out of TX$, in order.
    public string[] Sent => Values("TX$");

    /// <summary>
    /// Throws InvalidOperationException if the output was never printed; one test relies on this.
    /// </summary>
    public string Last(string output) => Values(output).Last();

    string[] Values(string output)
    {
        lock (printed)
            return printed.Where(p => p.Line.StartsWith(output + " = ")).Select(p => p.Line.Substring(output.Length + 3)).ToArray();
    }

    /// Seconds from now until TX$ sends the command, waiting for it at most the given seconds.
    public async Task<double> SecondsUntilSent(string command, double seconds)
    {
        // Lines printed before the call are ignored, so an earlier identical send does not count.
        TimeSpan from = clock.Elapsed;
        while ((clock.Elapsed - from).TotalSeconds < seconds)
        {
            lock (printed)
                foreach ((string line, TimeSpan at) in printed)
                    if (at >= from && line == "TX$ = " + command)
                        return (at - from).TotalSeconds;
            await Task.Delay(10);
        }
        // An infinite result makes any range check fail.
        return double.PositiveInfinity;
    }
}

// Tests that read the console run alone.
[CollectionDefinition("Console", DisableParallelization = true)]
public class ConsoleCollection
{
}

public class StartTests
{
    [Theory]
    [InlineData("TALNETIA", "<GET>")]
    [InlineData("TALNETIA", "$GET$", "CONTROL=1")]
    [InlineData("CYVOMEX", "<GET>")]
    [InlineData("CYVOMEX", "$GET$", "CONTROL=1")]
    public void AStartedModuleSendsOnAPressFramedByControl(string module, string poll, params string[] parameters)
    {
        // CONTROL=1 switches the framing from <...> to $...$ for both modules.
        Assert.Equal(new[] { poll }, new Session(parameters.Prepend(module).ToArray()).Type("press POLL").Sent);
    }
}
