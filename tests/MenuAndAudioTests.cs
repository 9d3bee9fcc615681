/*
 * Checks the two menu components, one loading scenes by build index and one by scene name, and the
 * two audio keepers that survive scene loads. Quit is confirmed by counting Application.quitting
 * events. A scene load takes effect only after a frame runs, so each load is followed by Run(1)
 * before the active index is read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The menus' buttons, and the music and audio kept across scene loads.
public class MenuAndAudioTests : SceneTest
{
    /// <summary>
    /// Counts the Application.quitting events raised during this test.
    /// </summary>
    int quits;

    public MenuAndAudioTests() => Application.quitting += () => quits++;

    [Fact]
    public void MenuButtons_LoadByIndexNextLevelAndQuit()
    {
        LevelManagement menu = Make("Menu").AddComponent<LevelManagement>();
        // From Menu at index 0, NextLevel lands on index 1.
        menu.NextLevel();
        Run(1);
        Assert.Equal(1, ActiveIndex);
        // Loading a scene removes the old scene's objects, so a fresh menu is made for each call.
        menu = Make("Menu").AddComponent<LevelManagement>();
        menu.LoadLevel(3);
        Run(1);
        Assert.Equal(3, ActiveIndex);
        menu = Make("Menu").AddComponent<LevelManagement>();
        menu.Quit();
        Assert.Equal(1, quits);
    }

    [Fact]
    public void MenuByName_LoadsTheNamedLevelAndQuits()
    {
        LevelManager menu = Make("Menu").AddComponent<LevelManager>();
        menu.LoadLevel("Level 2");
        menu.Quit();
        Run(1);
        Assert.Equal(2, ActiveIndex);
        Assert.Equal(1, quits);
    }

    [Fact]
    public void BackgroundAudio_OnlyTheFirstPlaysAndIsKept()
    {
        Audio[] audios = new Audio[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject go = Make("Audio");
            // Each object stays inactive while Audio and its AudioSource are added, so the audio
            // field is already set when Awake runs on activation.
            go.SetActive(false);
            audios[i] = go.AddComponent<Audio>();
            audios[i].audio = go.AddComponent<AudioSource>();
            go.SetActive(true);
        }
        Assert.True(audios[0].audio.isPlaying);
        Assert.False(audios[1].audio.isPlaying);
        SceneManager.LoadScene("Level 1");
        Run(1);
        // After the scene load the first Audio survives and the second is gone.
        Assert.True(audios[0]);
        Assert.False(audios[1]);
    }

    [Fact]
    public void Music_IsKeptAndASecondCopyRemovesItself()
    {
        Music first = Make("Music").AddComponent<Music>();
        Music second = Make("Music").AddComponent<Music>();
        // The second Music destroys itself at once, before any frame runs.
        Assert.False(second);
        SceneManager.LoadScene("Level 1");
        Run(1);
        Assert.True(first);
    }
}
