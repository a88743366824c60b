/*
 * Stand-in for the laboratory meter. It answers DataLink+'s serial protocol on standard input and
 * output (socat joins them to a pseudo-terminal, see serve.sh), from a data file given as its
 * argument. The file holds lines "IDN;<ModelID>;<ModelName>;<SerialNumber>;<Firmware>",
 * "PROFILE;<Id>;<Type>;<Name>;<NickName>" and "EVENT;<fields as on the wire>"; blank lines and lines
 * starting with '#' are skipped. Replies end in CR LF; a command it does not know gets ERR.
 */
var lines = File.ReadAllLines(args[0]).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToList();
string Fields(string line) => line.Substring(line.IndexOf(';') + 1);
string identity = lines.Where(l => l.StartsWith("IDN;")).Select(Fields).FirstOrDefault() ?? "ERR";
var profiles = lines.Where(l => l.StartsWith("PROFILE;")).Select(Fields).ToList();
var events = lines.Where(l => l.StartsWith("EVENT;")).Select(Fields).ToList();

var output = new StreamWriter(Console.OpenStandardOutput()) { NewLine = "\r\n", AutoFlush = true };
string? command;
while ((command = Console.ReadLine()) != null)
{
    switch (command.Trim())
    {
        case "IDN?":
            output.WriteLine(identity);
            break;
        case "PROFILES?":
            output.WriteLine(profiles.Count);
            profiles.ForEach(output.WriteLine);
            break;
        case "EVLOG_COUNT?":
            output.WriteLine(events.Count);
            break;
        case "EVLOG?":
            events.ForEach(output.WriteLine);
            break;
        default:
            output.WriteLine("ERR");
            break;
    }
}
