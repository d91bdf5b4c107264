/*
 * Checks the scene's interface helpers by calling their methods through the example's call
 * command. It covers keymap canvases that start hidden, tabs of which only one shows at a time,
 * visibility toggles, custom toggle sprites and social buttons that open a page.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class InterfaceTests : SceneTest
    {
        [Fact]
        public void Job21_KeymapCanvasesHideAtStartAndShowOnCall()
        {
            // The labels canvas starts disabled and then follows the argument given to ShowKeymap.
            var labels = Find("KeymapLabels").GetComponent<Canvas>();
            Assert.False(labels.enabled);
            Run("call Keymap KeymapController.ShowKeymap true");
            Assert.True(labels.enabled);
            Run("call Keymap KeymapController.ShowKeymap false");
            Assert.False(labels.enabled);
        }

        [Fact]
        public void Job22_OneTabAtATimeVisibilityAndToggleSprites()
        {
            Assert.False(Find("Tabs/SongsTab").activeSelf);
            // Opening one tab hides the one open before it, and asking for the open tab again
            // closes it.
            Run("call Tabs TabHelper.ToggleTab SoundsTab");
            Assert.True(Find("Tabs/SoundsTab").activeSelf);
            Run("call Tabs TabHelper.ToggleTab SongsTab");
            Assert.True(Find("Tabs/SongsTab").activeSelf);
            Assert.False(Find("Tabs/SoundsTab").activeSelf);
            Run("call Tabs TabHelper.ToggleTab SongsTab");
            Assert.False(Find("Tabs/SongsTab").activeSelf);

            // Help starts shown, so the first toggle hides it.
            Run("call Help UIHelper.ToggleVisibility");
            Assert.False(Find("Help").activeSelf);
            Run("call Help UIHelper.ToggleVisibility");
            Assert.True(Find("Help").activeSelf);

            Assert.Equal("Off", Sprite("CustomToggle"));
            Run("call CustomToggle CustomToggleController.ChangeState true");
            Assert.Equal("On", Sprite("CustomToggle"));
        }

        [Fact]
        public void Job23_SocialLinksOpenTheirUrls()
        {
            // Opened pages are seen through the text written to the console, which is captured
            // here and restored in finally even when a call throws.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Run("call Social SocialMediaController.OpenTwitter");
                Run("call Social SocialMediaController.OpenInstagram");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("OpenURL https://twitter.com/sampleapp", output.ToString());
            Assert.Contains("OpenURL https://www.instagram.com/sampleapp/", output.ToString());
        }
    }
}
