/*
 * Checks Action against the stub's input fields: one answer per key press, drag deltas that stop
 * at SIZE_W, rectangle contact, and the drawn cursor.
 */
using System.Drawing;
using DxLibDLL;
using STATIC_DATA;
using VisualStudio2015.Main;
using Xunit;

namespace Tests
{
    public class ActionTests : DxTest
    {
        [Fact]
        public void KeyCheckAnswersOncePerPress()
        {
            Action ac = new Action();
            DX.keys[DX.KEY_INPUT_SPACE] = true;
            Assert.Equal(1, ac.KeyCheck(DX.KEY_INPUT_SPACE));
            // The key is still held, so the second call reports no new press.
            Assert.Equal(0, ac.KeyCheck(DX.KEY_INPUT_SPACE));
            DX.keys[DX.KEY_INPUT_SPACE] = false;
            // Releasing gives 0 and re-arms the key, so the next press answers 1 again.
            Assert.Equal(0, ac.KeyCheck(DX.KEY_INPUT_SPACE));
            DX.keys[DX.KEY_INPUT_SPACE] = true;
            Assert.Equal(1, ac.KeyCheck(DX.KEY_INPUT_SPACE));
        }

        [Fact]
        public void GetMoveGivesOldMinusNewLeftOfSizeW()
        {
            Action ac = new Action();
            Press(100, 200, DX.MOUSE_INPUT_LEFT);
            ac.getMove();
            Press(110, 195, DX.MOUSE_INPUT_LEFT);
            // Moving from (100, 200) to (110, 195) gives old minus new: -10 and 5.
            Assert.Equal(new[] { -10, 5 }, ac.getMove());
            Press(NEW_DATA.SIZE_W, 195, DX.MOUSE_INPUT_LEFT);
            // At or right of x SIZE_W the move is 0 on both axes.
            Assert.Equal(new[] { 0, 0 }, ac.getMove());
            Press(NEW_DATA.SIZE_W + 20, 195, DX.MOUSE_INPUT_LEFT);
            Assert.Equal(new[] { 0, 0 }, ac.getMove());
        }

        [Fact]
        public void ContactCountsSharedEdgesAsOverlap()
        {
            Action ac = new Action();
            Assert.Equal(1, ac.contact(10, 10, 20, 20, 10, 10, 5, 5));
            Assert.Equal(1, ac.contact(10, 10, 20, 20, 10, 10, 20, 20));
            // A square starting at x 30 lies just past the 20-wide box starting at 10, so there is
            // no contact.
            Assert.Equal(0, ac.contact(10, 10, 20, 20, 30, 10, 5, 5));
        }

        [Fact]
        public void OwnCursorIsDrawnOnlyWithCursorZero()
        {
            Action ac = new Action();
            DX.ClearDrawScreen();
            Press(500, 500, 0);
            ac.mouseCursor();
            Assert.Equal(Color.Black.ToArgb(), Pixel(500, 500).ToArgb());

            NEW_DATA.CURSOR = 0;
            ac.mouseCursor();
            // Put back before the assert, so later tests see the value the first half of this test
            // used.
            NEW_DATA.CURSOR = 1;
            Assert.Equal(Color.White.ToArgb(), Pixel(500, 500).ToArgb());
        }
    }
}
