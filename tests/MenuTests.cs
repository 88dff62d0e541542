/*
 * Clicking an object that carries the quit script must print a quit line.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void QuitButtonQuitsWhenClicked()
	{
		string output = PlayerConsole.Run(@"
obj QuitButton
add QuitButton quit
run 1
click QuitButton
");
		Assert.Contains("quit", output.Split('\n'));
	}
}
