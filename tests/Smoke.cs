using UnityEngine;
using Xunit;

public class SmokeTests
{
	[Fact]
	public void MenuStarts()
	{
		Play.Load(1);
		Play.Do("wait 1");
		Assert.True(Play.On("MainMenu"));
		Assert.Equal("GamePad Disconnected", Play.Text("GamepadDlg/PadStatus"));
	}
}
