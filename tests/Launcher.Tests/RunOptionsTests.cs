/*
 * Puts one item in RunchList.rList, opens the bar, clicks its first slot through the private
 * BPictures_MouseClick handler and checks the argument text the script ran with. Answer takes one
 * handler per prompt dialog, in the order the dialogs appear.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Darjeeling2.Tests
{
    // Each <opt>prompt</opt> in an item's options is asked for before the item runs.
    public class RunOptionsTests : LauncherTest
    {
        private static void ClickSlot(MainF bar, int slot)
        {
            Call(bar, "BPictures_MouseClick", Slot(bar, slot), Mouse(MouseButtons.Left));
        }

        [Fact]
        public void EveryPromptIsAskedAndCancelDropsItsPair()
        {
            string script = Script("run.sh");
            RunchList.rList.Add(Item("Run", script, "run", "-a <opt>First</opt> -b <opt>Second</opt>"));
            MainF bar = OpenBar();
            List<string> prompts = new List<string>();

            // The first prompt gets "x" and OK, the second is cancelled, so its placeholder adds
            // nothing and the arguments end at "-b".
            Answer(dialog =>
            {
                prompts.Add(Find<Label>(dialog, "PromptL").Text);
                Find<TextBox>(dialog, "InputT").Text = "x";
                Find<Button>(dialog, "OKB").PerformClick();
            }, dialog =>
            {
                prompts.Add(Find<Label>(dialog, "PromptL").Text);
                Find<Button>(dialog, "CancelB").PerformClick();
            });
            ClickSlot(bar, 0);

            Assert.Equal(new[] { "First", "Second" }, prompts);
            Assert.Equal("-a x -b", Ran(script));
        }

        [Fact]
        public void AnItemWithoutOptionsRunsWithNone()
        {
            string script = Script("plain.sh");
            RunchList.rList.Add(Item("Plain", script));
            MainF bar = OpenBar();

            ClickSlot(bar, 0);

            // No options means an empty argument text.
            Assert.Equal("", Ran(script));
        }
    }
}
