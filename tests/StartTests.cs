/*
 * Loads the menu scene, clicks through to mission one's description, and checks its title text and
 * that its panel is showing.
 */
using UnityEngine.UI;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void ReadmeSessionShowsTheFirstMissionsTitle()
    {
        Engine.LoadLevel(0);
        Do("click MainMenu.PlayButton\nwait 1\nclick MainMenu.Level1Function\nwait 0.1");
        Assert.Equal("FIRST STRIKE", Get<Text>("MissionTitle").text);
        Assert.True(Shown("LevelDescriptionPanel"));
    }
}
