// Does the host's part of a control processor: loads one module, sets its parameters, starts it and drives its
// signals from typed commands, one a line, printing each output as the module sets it. Typed rx replies stand in
// for the device on the serial line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;
using UserModule_CYVOMEX;
using UserModule_TALNETIA;

if (args.Length == 0 || args[0] is not ("TALNETIA" or "CYVOMEX"))
{
    Console.WriteLine("usage: example TALNETIA|CYVOMEX [PARAMETER=value ...]");
    return 2;
}
Host host = new Host(args, Console.WriteLine);
for (string line; (line = Console.ReadLine()) != null;)
    host.Command(line);
return 0;

public class Host
{
    readonly Dictionary<string, object> signals;
    readonly Action<string> print;

    /// args: the module's name, then its parameters as NAME=value (0 where not given).
    public Host(string[] args, Action<string> print)
    {
        this.print = print;
        SplusObject module = args[0] == "TALNETIA"
            ? new UserModuleClass_TALNETIA("TALNETIA", "1", CrestronStringEncoding.eEncodingASCII)
            : new UserModuleClass_CYVOMEX("CYVOMEX", "2", CrestronStringEncoding.eEncodingASCII);
        module.LogosSplusInitialize();
        // The module's signals by the names it declares them with.
        signals = module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(field => field.FieldType.Namespace == typeof(SplusObject).Namespace)
            .ToDictionary(field => field.Name.Replace("__DOLLAR__", "$"), field => field.GetValue(module));
        foreach (string[] parameter in args.Skip(1).Select(arg => arg.Split('=')))
            ((UShortParameter)signals[parameter[0]]).Value = ushort.Parse(parameter[1]);
        module.OutputChanged += (signal, value) => print($"{signals.First(named => named.Value == signal).Key} = {value}");
        module.LogosSimplSharpInitialize();
        module.FunctionMain(null);
    }

    /// press NAME, release NAME, set NAME N, or rx TEXT (with \r, \n and \xHH).
    public void Command(string line)
    {
        string[] words = line.Trim().Split(' ');
        object signal = words.Length > 1 ? signals.GetValueOrDefault(words[1]) : null;
        switch (words[0])
        {
            case "press" when signal is DigitalInput input:
                input.Value = 1;
                break;
            case "release" when signal is DigitalInput input:
                input.Value = 0;
                break;
            case "set" when signal is AnalogInput input && words.Length == 3 && ushort.TryParse(words[2], out ushort value):
                input.UshortValue = value;
                break;
            case "rx" when words.Length > 1:
                ((BufferInput)signals["RX$"]).Append(Regex.Replace(line.Trim().Substring(3), @"\\(r|n|x[0-9A-Fa-f]{2})",
                    escape => escape.Value[1] switch { 'r' => "\r", 'n' => "\n", _ => ((char)Convert.ToInt32(escape.Value.Substring(2), 16)).ToString() }));
                break;
            default:
                print($"unknown command or signal: {line}");
                break;
        }
    }
}
