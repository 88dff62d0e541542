/*
 * Tests the menu screens that talk to a game server over HTTP. GameServer starts stubs/server.py
 * under python3 once for the whole class. It exposes two WWW_HOST settings: Up points at the
 * running server, and Down points at a port that nothing was started on. Each test passes one of
 * those settings to PlayerConsole.Run and checks the login version text, the news text, or the
 * typing fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Starts the game server's stand-in (stubs/server.py) on a free loopback port for the class.
public sealed class GameServer : IDisposable
{
	/// <summary>
	/// Held so Dispose can stop the process that the class's tests share.
	/// </summary>
	readonly Process server;
	public readonly Dictionary<string, string> Up, Down;

	public GameServer()
	{
		string root = AppContext.BaseDirectory;
		// Walks up from the test binaries until a directory holding stubs/server.py is found.
		while (!File.Exists(Path.Combine(root, "stubs", "server.py")))
			root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
		// Each probe stops its listener before returning, so both ports are only known to be free
		// at that moment. The server is started on one of them and the other is left unused.
		int port = FreePort(), closed = FreePort();
		server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "server.py") + "\" " + port)
		{
			RedirectStandardError = true,
		});
		// Standard error is read and discarded.
		server.ErrorDataReceived += (s, e) => { };
		server.BeginErrorReadLine();
		// Waits up to 100 tries of 100 ms, about 10 seconds, for the port to accept a connection.
		// If it never does, the constructor goes on without failing.
		for (int i = 0; i < 100 && !Listening(port); i++)
			Thread.Sleep(100);
		Up = new Dictionary<string, string> { { "WWW_HOST", "127.0.0.1:" + port } };
		Down = new Dictionary<string, string> { { "WWW_HOST", "127.0.0.1:" + closed } };
	}

	static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>
	/// A refused or failed connection throws SocketException, which here means the server is not
	/// listening yet.
	/// </summary>
	static bool Listening(int port)
	{
		try
		{
			using (TcpClient client = new TcpClient())
				client.Connect(IPAddress.Loopback, port);
			return true;
		}
		catch (SocketException)
		{
			return false;
		}
	}

	public void Dispose()
	{
		// The server runs until killed, and WaitForExit makes sure it is gone before its handle is
		// disposed.
		server.Kill();
		server.WaitForExit();
		server.Dispose();
	}
}

/// <summary>
/// IClassFixture gives every test in the class the same GameServer and disposes it after the last
/// one.
/// </summary>
public class MenuScreenTests : IClassFixture<GameServer>
{
	const string Login = "obj Login\nadd Login GUIText\nadd Login LoadWebsiteLogin\n";
	const string News = "obj News\nadd News GUIText\nadd News instructionsGUI\nrun 2\nshow News.GUIText.text\n";
	const string Download = "Login.GUIText.text = New version available - Click here to download";

	readonly GameServer server;

	public MenuScreenTests(GameServer server) { this.server = server; }

	static string[] Lines(string output) { return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); }

	[Fact]
	public void NewerVersionOffersTheDownloadAndAClickOpensTheWebsite()
	{
		// Version 0.9 against the running server offers the download. Clicking the login text then
		// prints a url line.
		string[] lines = Lines(PlayerConsole.Run(Login + "set GameManager.version 0.9\nrun 2\nshow Login.GUIText.text\nclick Login\n", null, server.Up));
		Assert.Contains(Download, lines);
		Assert.Contains("url: http://games.example/", lines);
	}

	// The same version, or no answer from the server, offers nothing and a click opens nothing.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void SameVersionOrNoServerLeavesTheTextEmpty(bool up)
	{
		// With 1.0 the server is up but reports the same version. With 0.9 the server is down. In
		// both cases the text stays empty and the click prints no url.
		string[] lines = Lines(PlayerConsole.Run(Login + "set GameManager.version " + (up ? "1.0" : "0.9") + "\nrun 2\nshow Login.GUIText.text\nclick Login\n", null, up ? server.Up : server.Down));
		Assert.Contains("Login.GUIText.text = ", lines);
		Assert.DoesNotContain(lines, l => l.StartsWith("url:"));
	}

	[Fact]
	public void NewsAppearsOnTheInstructionsScreen()
	{
		Assert.Contains("News.GUIText.text = New tracks are on the way. Hold the brake button to stop on the ground, and hold shift in the air to spin.",
			Lines(PlayerConsole.Run(News, null, server.Up)));
	}

	[Fact]
	public void NewsReadsUnableToConnectWithTheServerDown()
	{
		// The News script runs two steps against the closed port, and the text is expected to show
		// the connection failure message.
		Assert.Contains("News.GUIText.text = Unable to connect to the Quamelin News Server", Lines(PlayerConsole.Run(News, null, server.Down)));
	}

	// Two fields with their boxes, and a blinking cursor that watches the user field.
	const string Fields = @"
obj UserBox
add UserBox GUITexture
obj PassBox
add PassBox GUITexture
obj User
add User GUIText
set User.GUIText.text Click here to enter username
add User SetFocusAndType
set User.SetFocusAndType.who user
set User.SetFocusAndType.textbox_mine UserBox
set User.SetFocusAndType.textbox_other PassBox
set User.SetFocusAndType.text_box_on new Texture2D
set User.SetFocusAndType.text_box_off new Texture2D
obj Pass
add Pass GUIText
set Pass.GUIText.text Click here to enter password
add Pass SetFocusAndType
set Pass.SetFocusAndType.who pass
set Pass.SetFocusAndType.textbox_mine PassBox
set Pass.SetFocusAndType.textbox_other UserBox
set Pass.SetFocusAndType.text_box_on new Texture2D
set Pass.SetFocusAndType.text_box_off new Texture2D
obj Cursor
add Cursor GUIText
add Cursor Blink
set Cursor.Blink.textToWatch User
set Cursor.Blink.color2 1,1,1
run 1
";

	[Fact]
	public void TwoFieldsTakeFocusInTurnAndTypedTextWhileTheCursorBlinksAsBlinkSays()
	{
		// In the script, \b is typed as a backspace, so "ab\bc" leaves "ac". Clicking Pass moves
		// typing to the other field and turns UserBox's texture off. Two backspaces empty User's
		// "ac" again.
		string[] lines = Lines(PlayerConsole.Run(Fields + @"
click User
run 1
show Cursor.GUIText.text
run 10
show Cursor.GUIText.material.color
type ab\bc
run 1
show User.GUIText.text
run 10
show Cursor.GUIText.material.color
click Pass
show UserBox.GUITexture.texture
type xy
run 1
show User.GUIText.text
show Pass.GUIText.text
click User
show UserBox.GUITexture.texture
set Cursor.GUIText.text _
type \b\b
run 1
show User.GUIText.text
show Cursor.GUIText.text
run 10
show Cursor.GUIText.material.color
"));
		Assert.Equal(new[] {
			// Focus clears the prompt and the cursor shows and blinks.
			"Cursor.GUIText.text = |",
			"Cursor.GUIText.material.color = RGBA(0.2, 0.2, 0.2, 0.2)",
			// Typing stops the blink.
			"User.GUIText.text = ac",
			"Cursor.GUIText.material.color = RGBA(0.2, 0.2, 0.2, 0.2)",
			// The other field takes the typing; the first keeps its text.
			"UserBox.GUITexture.texture = text_box_off",
			"User.GUIText.text = ac",
			"Pass.GUIText.text = xy",
			"UserBox.GUITexture.texture = text_box_on",
			// Emptied, the field gets its cursor back, blinking.
			"User.GUIText.text = ",
			"Cursor.GUIText.text = |",
			"Cursor.GUIText.material.color = RGBA(0.4, 0.4, 0.4, 0.4)",
		}, lines.Where(l => l.Length > 0));
	}
}
