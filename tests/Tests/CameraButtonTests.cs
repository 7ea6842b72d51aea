/*
 * Drives cameraButton through the stub. A click on an empty slot writes its parts and a
 * screenshot, saved slot files are read back by the constructor, and holding P draws a frame at
 * the cursor.
 */
using System.Drawing;
using System.IO;
using DxLibDLL;
using VisualStudio2015.Main;
using Xunit;

namespace Tests
{
    public class CameraButtonTests : DxTest
    {
        [Fact]
        public void ClickOnEmptySlotSavesPartsAndSquare()
        {
            // Fills 50 to 349 on both axes, so the 300x300 capture from (50, 60) is green at its
            // middle (150, 150), which is screen point (200, 210).
            DX.DrawBox(50, 60, 350, 360, DX.GetColor(10, 200, 30), DX.TRUE);
            cameraButton camera = new cameraButton(0, 0, 100, -1, 5, 50, 60);
            // The press lands at (60, 550), on slot 5.
            Press(60, 40 + 5 * 100 + 10, DX.MOUSE_INPUT_LEFT);

            Assert.Equal(1, camera.systemButton(2, 1));

            // The text file holds the eye number, then the mouth number, separated by a comma.
            Assert.Equal("2,1", File.ReadAllText("system/item/save/data5.txt").Trim());
            using (Bitmap bmp = new Bitmap("system/item/save/camera5.bmp"))
            {
                Assert.Equal(new Size(300, 300), bmp.Size);
                Assert.Equal(Color.FromArgb(10, 200, 30).ToArgb(), bmp.GetPixel(150, 150).ToArgb());
            }
            Assert.Equal(2, camera.getEyeNum());
            Assert.Equal(1, camera.getMouthNum());
        }

        [Fact]
        public void SlotFilesAreReadBackOnStart()
        {
            // Mono の WriteLine は "\n" で終わる
            File.WriteAllText("system/item/save/data6.txt", "false\n");
            // A file reading false leaves the slot empty.
            Assert.Equal(0, new cameraButton(0, 0, 100, -1, 6, 0, 0).getFlag());

            File.WriteAllText("system/item/save/data7.txt", "1,2\n");
            cameraButton filled = new cameraButton(0, 0, 100, -1, 7, 0, 0);
            Assert.Equal(1, filled.getFlag());
            Assert.Equal(1, filled.getEyeNum());
            Assert.Equal(2, filled.getMouthNum());
        }

        [Fact]
        public void HoldingPShowsFrameAtCursor()
        {
            cameraButton camera = new cameraButton(0, 0, 100, -1, 8, 0, 0);
            Press(200, 300, 0);
            camera.systemButton(0, 0);
            DX.ClearDrawScreen();
            camera.drawButton();
            // Without P, nothing is drawn at this point.
            Assert.Equal(Color.Black.ToArgb(), Pixel(200, 450).ToArgb());

            DX.keys[DX.KEY_INPUT_P] = true;
            camera.drawButton();
            Assert.Equal(Color.FromArgb(80, 80, 0).ToArgb(), Pixel(200, 450).ToArgb());
            // Both x 200 and x 499 take the frame colour, 300 pixels across from the cursor x.
            Assert.Equal(Color.FromArgb(80, 80, 0).ToArgb(), Pixel(499, 450).ToArgb());
        }
    }
}
