/*
 * Runs each script on the stub engine and compares the lines the stub writes to standard output
 * with the expected text. The constructor sends Console output into one StringWriter and resets
 * the static state that all tests share (the scene list, the platform and the screen size).
 * Parallel runs are turned off for the assembly because that state is shared. Pass clears the
 * buffer, sets a click for exactly one call and returns only that call's output, so each assertion
 * sees a single frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	/// <summary>
	/// xUnit makes a new instance for every test, so each test gets its own writer and a freshly
	/// reset scene.
	/// </summary>
	StringWriter output = new StringWriter();

	public ScriptTests()
	{
		Console.SetOut(output);
		GameObject.scene.Clear();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Screen.width = 1024;
		Screen.height = 768;
	}

	/// <summary>
	/// The default click at (-1, -1) falls outside any control drawn at non-negative coordinates,
	/// so a pass without a position is a frame with no hit.
	/// </summary>
	string Pass(Action onGUI, float x = -1, float y = -1)
	{
		output.GetStringBuilder().Clear();
		GUI.click = (x, y);
		onGUI();
		GUI.click = null;
		return output.ToString();
	}

	[Fact]
	public void DragonWakesOnceForThePlayerOnly()
	{
		GameObject dragon = new GameObject("dragon") { animation = new Animation { name = "dragon" }, audio = new AudioSource { name = "dragon" } };
		DragonTrigger trigger = new DragonTrigger { dragonObject = dragon, dragonSound = new AudioClip { name = "roar" }, animationLength = 3 };
		// Each Pass captures only its own output. An empty third entry shows that the second
		// Player entry does nothing, and an empty first entry shows that the Enemy does nothing.
		string[] entries = new[] { "Enemy", "Player", "Player" }.Select(tag => Pass(() => trigger.OnTriggerEnter(new Collider { gameObject = new GameObject(tag) { tag = tag } }))).ToArray();
		Assert.Equal("", entries[0]);
		Assert.Equal("Animation.Play dragon\nAudioSource.PlayOneShot dragon roar\nObject.Destroy dragon after 3\n", entries[1]);
		Assert.Equal("", entries[2]);
		// The call compiles with any object, and a string makes it throw MissingMemberException
		// rather than being silently ignored.
		Assert.Throws<MissingMemberException>(() => trigger.OnTriggerEnter("no collider"));
	}

	[Fact]
	public void FountainWaterIsTintedAndClamped()
	{
		GameObject sun = new GameObject("sun") { light = new Light { color = new Color { r = 0.4f, g = 0.6f, b = 2, a = 1 } } };
		foreach (string name in new[] { "water1", "water2", "statue" })
		{
			new GameObject(name) { tag = name == "statue" ? "Untagged" : "Fountain Water", renderer = new Renderer { material = new Material { name = name } } };
		}
		// The sun's blue of 2 comes out as 1, so it is clamped. The statue stays Untagged and gets
		// no SetColor line.
		Assert.Equal("Material.SetColor water1 _horizonColor RGBA(0.1, 0.6, 1, 1)\nMaterial.SetColor water2 _horizonColor RGBA(0.1, 0.6, 1, 1)\n", Pass(new FountainTintSync { sun = sun }.Update));
	}

	[Fact]
	public void TorchFlickersWithinItsRange()
	{
		TorchFlicker torch = new TorchFlicker { torchLight = new Light { intensity = 0.75f } };
		// 200 fixed steps start from 0.75 on the same torch, so each step builds on the last
		// intensity.
		float[] intensities = Enumerable.Range(0, 200).Select(step => { torch.FixedUpdate(); return torch.torchLight.intensity; }).ToArray();
		Assert.All(intensities, intensity => Assert.InRange(intensity, torch.minIntensity, torch.maxIntensity));
		// These two checks together require at least one step that keeps the value and at least
		// one that changes it.
		Assert.Contains(intensities.Zip(intensities.Skip(1)), step => step.First == step.Second);
		Assert.Contains(intensities.Zip(intensities.Skip(1)), step => step.First != step.Second);
	}

	[Fact]
	public void ResponsiveMenuOpensAboutGoesBackEntersAndQuits()
	{
		ResponsiveMenuGUI menu = new ResponsiveMenuGUI { gSkin = new GUISkin() };
		// The assertions depend on their order, because the menu keeps its page between passes.
		// (650, 310) lies inside the About button's span of 612 to 752 by 280 to 350, so the click
		// registers.
		Assert.Contains("GUI.Button (612, 280, 140, 70) About", Pass(menu.OnGUI, 650, 310));
		// (620, 490) lies inside the Back button's span of 607 to 677 by 476 to 511.
		Assert.Contains("GUI.Button (607, 476, 70, 35) Back", Pass(menu.OnGUI, 620, 490));
		Assert.Contains("GUI.Label (312, 349, 400, 70) Loading...", Pass(menu.OnGUI, 650, 230));
		// Pass clears the buffer first, so this reads only the output of the Loading pass above.
		Assert.Contains("Application.LoadLevel ", output.ToString());
		Assert.Contains("Application.Quit", Pass(menu.OnGUI, 650, 390));
		// A pass with no click still shows Loading..., so that state persists.
		Assert.Contains("Loading...", Pass(menu.OnGUI));
	}

	[Fact]
	public void StartMenuOpensAboutGoesBackEntersAndQuits()
	{
		StartMenuGUI menu = new StartMenuGUI { gSkin = new GUISkin() };
		Assert.Contains("GUI.Button (662, 248, 140, 70) About", Pass(menu.OnGUI, 700, 280));
		Assert.Contains("GUI.Button (692, 449, 140, 70) Back", Pass(menu.OnGUI, 700, 480));
		Assert.Contains("GUI.Label (402, 324, 400, 70) Loading...", Pass(menu.OnGUI, 700, 200));
		Assert.Contains("Application.LoadLevel ", output.ToString());
		Assert.Contains("Application.Quit", Pass(menu.OnGUI, 700, 360));
		Assert.Contains("Loading...", Pass(menu.OnGUI));
	}

	[Fact]
	public void ResponsiveMenuScalesTheButtonOffsetUpToTheNativeWidth()
	{
		Screen.width = 512;
		// Only the width changes here, and the height stays at the constructor's 768.
		Assert.Contains("GUI.Button (271, 200, 140, 70) Enter", Pass(new ResponsiveMenuGUI().OnGUI));
		Screen.width = 2048;
		Assert.Contains("GUI.Button (1124, 200, 140, 70) Enter", Pass(new ResponsiveMenuGUI().OnGUI));
	}

	[Fact]
	public void MenusHideQuitOnWebPlayersAndLogAMissingSkinUnderTheirOwnName()
	{
		foreach (Action onGUI in new Action[] { new ResponsiveMenuGUI().OnGUI, new StartMenuGUI().OnGUI })
		{
			// No skin is set, so each menu logs the missing skin with its own class name.
			Assert.Contains("Debug.Log " + onGUI.Method.DeclaringType.Name + ": GUI Skin object missing!", Pass(onGUI));
			Assert.Contains("Quit", Pass(onGUI));
			foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsWebPlayer, RuntimePlatform.OSXWebPlayer })
			{
				Application.platform = platform;
				Assert.DoesNotContain("Quit", Pass(onGUI));
			}
			// The platform is reset so the next menu starts from a platform that shows Quit.
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}
}
