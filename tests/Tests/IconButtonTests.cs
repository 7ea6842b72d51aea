/*
 * Clicks an IconButton at chosen points and checks which mode each column sets.
 */
using System.Collections.Generic;
using DxLibDLL;
using VisualStudio2015.Main;
using Xunit;

namespace Tests
{
    public class IconButtonTests : DxTest
    {
        [Fact]
        public void LeftHalfSetsModeAndRightHalfFinishMode()
        {
            IconButton icons = new IconButton(0, 0, 90, 90, new List<int> { -1, -1, -1 }, 0);
            // x 10 is in the first 90-wide column and y 100 is in row 1, so mode becomes 1.
            Click(icons, 10, 100);
            Assert.Equal(1, icons.getMode());
            Assert.Equal(0, icons.getFinishMode());

            // x 100 is in the second column, which sets finish mode and leaves mode alone.
            Click(icons, 100, 190);
            Assert.Equal(1, icons.getMode());
            Assert.Equal(2, icons.getFinishMode());

            Click(icons, 400, 100);
            Assert.Equal(1, icons.getMode());
            Assert.Equal(2, icons.getFinishMode());
        }

        static void Click(IconButton icons, int x, int y)
        {
            // Releasing after the press lets the next click count as new.
            Press(x, y, DX.MOUSE_INPUT_LEFT);
            icons.IconButtonSystem();
            Press(x, y, 0);
            icons.IconButtonSystem();
        }
    }
}
