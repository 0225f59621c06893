// Runs the built example as a child process with a fresh PlayerPrefs file, as a person would from
// the start, and gives back what it printed and the file it left.
using System.Diagnostics;
using System.Text.RegularExpressions;

public class Run
{
	public string Output;
	public Dictionary<string, string> Prefs = new Dictionary<string, string>();

	public static Run Scene(string scene, string prefs, params string[] commands)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs.Replace(' ', '\n').Replace("_", " "));
		ProcessStartInfo start = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "example.dll"), scene })
		{ RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.Environment["PLAYERPREFS"] = file;
		using Process p = Process.Start(start);
		p.StandardInput.Write(string.Join("\n", commands) + "\n");
		p.StandardInput.Close();
		Run run = new Run { Output = p.StandardOutput.ReadToEnd() };
		p.WaitForExit();
		foreach (string line in File.ReadAllLines(file))
			if (line.Contains('=')) run.Prefs[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		File.Delete(file);
		return run;
	}

	public int Count(string text) { return Regex.Matches(Output, Regex.Escape(text)).Count; }

	// The lines that the command `command` printed, up to the next command.
	public string After(string command, int nth = 1)
	{
		int at = -1;
		for (int i = 0; i < nth; i++) at = Output.IndexOf("> " + command + "\n", at + 1);
		Assert.True(at >= 0, "no command " + command);
		int end = Output.IndexOf("\n> ", at + 1);
		return end < 0 ? Output.Substring(at) : Output.Substring(at, end - at);
	}

	static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	// The position (or angles) that `show NAME` printed, the nth time.
	public float[] Position(string name, int nth = 1, string what = "position")
	{
		Match m = Regex.Match(After("show " + name, nth), what + @" \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)");
		Assert.True(m.Success, "no " + what + " for " + name);
		return new[] { F(m.Groups[1].Value), F(m.Groups[2].Value), F(m.Groups[3].Value) };
	}
}
