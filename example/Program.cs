// The start: it plays the engine's part. It builds the scene objects that the scripts expect and calls
// their messages with the input given on the command line, on the stand-in engine in stubs/.
using System;
using System.Linq;
using UnityEngine;

// With no arguments the command is empty and falls through to the usage line.
string command = args.Length > 0 ? args[0] : "";
if (command == "dragon")
{
	GameObject dragon = new GameObject("dragon");
	dragon.animation = new Animation { name = "dragon" };
	dragon.audio = new AudioSource { name = "dragon" };
	// The Animation and AudioSource are named "dragon" because the stub prints an object's name,
	// which ties each output line to the dragon.
	DragonTrigger trigger = new DragonTrigger { dragonObject = dragon, dragonSound = new AudioClip { name = "roar" }, animationLength = 3 };
	foreach (string tag in args.Skip(1))
	{
		Console.WriteLine(tag + " enters");
		// Each tag becomes a fresh object in the stub's scene list, tagged with its own name.
		trigger.OnTriggerEnter(new Collider { gameObject = new GameObject(tag) { tag = tag } });
	}
}
else if (command == "fountain")
{
	GameObject sun = new GameObject("sun");
	// The three colour arguments are parsed with float.Parse, so a missing one throws. Alpha is
	// fixed at 1.
	sun.light = new Light { color = new Color { r = float.Parse(args[1]), g = float.Parse(args[2]), b = float.Parse(args[3]), a = 1 } };
	foreach (string name in new[] { "water1", "water2", "statue" })
	{
		// The statue is left Untagged, in contrast to the two water objects, so the run shows
		// which objects the script picks up.
		GameObject water = new GameObject(name) { tag = name == "statue" ? "Untagged" : "Fountain Water" };
		water.renderer = new Renderer { material = new Material { name = name } };
	}
	// A single Update call stands for one frame.
	new FountainTintSync { sun = sun }.Update();
}
else if (command == "torch")
{
	// The torch starts at intensity 1, and each printed line shows the value after one fixed step.
	TorchFlicker torch = new TorchFlicker { torchLight = new Light { intensity = 1 } };
	for (int step = 0; step < int.Parse(args[1]); step++)
	{
		torch.FixedUpdate();
		Console.WriteLine("intensity " + torch.torchLight.intensity);
	}
}
else if (command == "menu" || command == "startmenu")
{
	Screen.width = int.Parse(args[1]);
	Screen.height = int.Parse(args[2]);
	// One instance handles every pass, so any state it keeps, such as the page shown, carries over
	// between frames.
	Action onGUI = command == "menu" ? new ResponsiveMenuGUI { gSkin = new GUISkin() }.OnGUI : new StartMenuGUI { gSkin = new GUISkin() }.OnGUI;
	Console.WriteLine("-- pass");
	onGUI();
	foreach (string point in args.Skip(3))
	{
		// Each "X,Y" point is split on the comma and parsed as floats.
		float[] xy = point.Split(',').Select(float.Parse).ToArray();
		// The stub's Button returns true only while GUI.click covers it. Clearing the click and
		// then running a plain pass shows the screen the click led to.
		GUI.click = (xy[0], xy[1]);
		Console.WriteLine("-- pass with a click at " + point);
		onGUI();
		GUI.click = null;
		Console.WriteLine("-- pass");
		onGUI();
	}
}
else
{
	Console.WriteLine("usage: dragon TAG... | fountain R G B | torch STEPS | menu W H [X,Y]... | startmenu W H [X,Y]...");
}
