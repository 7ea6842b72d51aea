/*
 * Runs MainMethod for four seconds with Space held, then reads the sound names the stub printed to
 * check their order.
 */
using System;
using System.IO;
using System.Threading;
using DxLibDLL;
using Xunit;

namespace Tests
{
    public class MainTests : DxTest
    {
        // Space で完成の音、その後に素材が一周して最初の音が鳴る
        [Fact]
        public void FinishPlaysThenBaseFramesGoOn()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // KeyCheck answers once per press, so holding Space starts the finish only once.
            DX.keys[DX.KEY_INPUT_SPACE] = true;
            // After 4000 ms the timer sets Escape, which ends the loop.
            using (new Timer(_ => DX.keys[DX.KEY_INPUT_ESCAPE] = true, null, 4000, Timeout.Infinite))
            {
                new VisualStudio2015.Main.Main().MainMethod();
            }
            Console.SetOut(console);

            string sounds = output.ToString();
            int finish = sounds.IndexOf("se\\add\\finish.wav");
            Assert.True(finish >= 0, sounds);
            // The first piston sound must come after the finish sound.
            Assert.True(sounds.IndexOf("se\\add\\01.wav", finish) > finish, sounds);
        }
    }
}
