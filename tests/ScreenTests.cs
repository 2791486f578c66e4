using UnityEngine;
using Xunit;

public class ScreenTests : Game
{
    [Fact]
    public void TitleScreenPlayGameAsksForLetter()
    {
        Script<introScript>();
        Host.Frame();
        Assert.Null(Host.levelAsked);
        Host.Click("Play Game");
        Host.Frame();
        Assert.Equal("letter", Host.levelAsked);
    }
}
