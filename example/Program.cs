// The start: the engine's host part. Builds the scene named on the command line, then reads
// commands, one a line, from standard input or from the file named after the scene, and runs the
// engine's frames for each.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Invariant culture keeps a dot as the decimal separator whatever the locale, so wait 1.5
	/// parses the same everywhere.
	/// </summary>
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;

	public static void Main(string[] args)
	{
		// Builders must be registered before Load looks the scene up; an unknown name only logs
		// and leaves no objects.
		Scenes.Register();
		Engine.Load(args.Length > 0 ? args[0] : "Game");
		// A second argument names a command file; the host returns when its input ends.
		TextReader input = args.Length > 1 ? new StreamReader(args[1]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null) Run(line.Trim());
	}

	public static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

	/// <summary>
	/// Each pointer change gets its own frame, so a press and its release never share one Update.
	/// </summary>
	static void Press(Vector2 at, bool pressed)
	{
		Input.Feed(at, pressed);
		Engine.Frame();
	}

	public static void Run(string line)
	{
		// A blank line yields no words and is dropped without echo.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		Console.WriteLine("> " + line);
		// Rejoined with single spaces, so a name like Main Camera or a link stays whole.
		string rest = string.Join(" ", w.Skip(1));
		float s;
		switch (w[0])
		{
			case "tap":
				// A press frame, then a release frame at one point; on null, Point has already
				// printed why.
				Vector2? at = Point(w.Skip(1).ToArray());
				if (at == null) return;
				Press(at.Value, true);
				Press(at.Value, false);
				return;
			case "swipe":
				// The last two words are the offset and all before them name the start, so swipe
				// Main Camera 0 100 starts at Main Camera.
				Vector2? from = w.Length > 3 ? Point(w.Skip(1).Take(w.Length - 3).ToArray()) : null;
				if (from == null || !float.TryParse(w[w.Length - 2], NumberStyles.Float, inv, out s)) { Console.WriteLine("swipe NAME|X Y DX DY"); return; }
				// From (100, 200) with offset 50 -30 the end is (150, 170).
				Vector2 to = new Vector2(from.Value.x + s, from.Value.y + float.Parse(w[w.Length - 1], inv));
				// Down at the start, still down at the end, then up: three frames.
				Press(from.Value, true);
				Press(to, true);
				Press(to, false);
				return;
			case "wait":
				// At 30 frames a second, 1.5 gives 45 frames; 0.01 rounds to 0 and runs none.
				if (w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, inv, out s)) Frames((int)Math.Round(s / Engine.FrameTime));
				else Console.WriteLine("wait SECONDS");
				return;
			case "link":
				// The last visible web view found among all objects and their children gets the
				// rest of the line as its link.
				WebViewBase view = Engine.Objects.SelectMany(go => go.GetComponentsInChildren<WebViewBase>()).LastOrDefault(v => v.visible);
				if (view == null) Console.WriteLine("no web view is showing");
				else { view.LoadURL(rest); Engine.Frame(); }
				return;
			case "call":
				// Exactly two arguments, so names with spaces cannot be called.
				GameObject target = w.Length == 3 ? GameObject.Find(w[1]) : null;
				if (target == null) Console.WriteLine(w.Length == 3 ? "no object " + w[1] : "call NAME METHOD");
				else { target.SendMessage(w[2]); Engine.Frame(); }
				return;
			case "show":
				if (w.Length == 1) ShowScene(); else ShowObject(rest);
				return;
			default:
				Console.WriteLine("unknown command: " + w[0] + " (tap, swipe, wait, link, call, show)");
				return;
		}
	}

	// X Y, or the centre of the named GUITexture, or the screen point over the named collider.
	static Vector2? Point(string[] w)
	{
		float x, y;
		// Only two numbers make a point; anything else, one number included, is joined into a
		// name.
		if (w.Length == 2 && float.TryParse(w[0], NumberStyles.Float, inv, out x) && float.TryParse(w[1], NumberStyles.Float, inv, out y)) return new Vector2(x, y);
		string name = string.Join(" ", w);
		GameObject go = GameObject.Find(name);
		// A GUITexture is tried before a collider; a rect (300, 200, 100, 100) gives the centre
		// (350, 250).
		if (go != null && go.guiTexture != null)
		{
			Rect r = go.guiTexture.GetScreenRect();
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		if (go != null && go.collider != null && Camera.main != null) return Camera.main.WorldToScreenPoint(go.transform.position);
		Console.WriteLine("no object " + name);
		return null;
	}

	static void ShowScene()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			if (go.guiText != null) Console.WriteLine("text " + go.name + ": " + go.guiText.text);
			if (go.guiTexture == null) continue;
			Rect r = go.guiTexture.GetScreenRect();
			// Alpha 0 or a rect wholly off screen hides a texture; a rect ending exactly at x 0
			// counts as off.
			if (go.guiTexture.color.a > 0 && r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0)
				Console.WriteLine("texture " + go.name + (go.guiTexture.texture == null ? "" : " [" + go.guiTexture.texture.name + "]"));
		}
	}

	static void ShowObject(string name)
	{
		GameObject go = Engine.FindAny(name);
		if (go == null) { Console.WriteLine("no object " + name); return; }
		Console.WriteLine(go.name + (go.activeInHierarchy ? " active" : " inactive") + " position " + go.transform.position + " angles " + go.transform.localEulerAngles);
		Animation animation = go.GetComponent<Animation>();
		if (animation != null) Console.WriteLine("  animation " + animation.clip);
		Animator animator = go.GetComponent<Animator>();
		if (animator != null) Console.WriteLine("  animator " + string.Join(" ", animator.bools.Select(b => b.Key + "=" + b.Value)) + " speed " + animator.speed.ToString(inv));
		Rigidbody body = go.rigidbody;
		if (body != null) Console.WriteLine("  velocity " + body.velocity + " gravity " + body.useGravity + " spin cap " + body.maxAngularVelocity.ToString(inv));
		if (go.collider != null) Console.WriteLine("  collider " + (go.collider.enabled ? "on" : "off"));
		if (go.audio != null) Console.WriteLine("  sound volume " + AudioListener.volume.ToString(inv));
		if (go.guiTexture != null) Console.WriteLine("  texture " + (go.guiTexture.texture == null ? "none" : go.guiTexture.texture.name) + " inset " + go.guiTexture.pixelInset.width.ToString(inv) + "x" + go.guiTexture.pixelInset.height.ToString(inv) + " alpha " + go.guiTexture.color.a.ToString(inv));
		if (go.renderer != null && go.renderer.material.mainTexture != null) Console.WriteLine("  material " + go.renderer.material.mainTexture.name);
	}
}
