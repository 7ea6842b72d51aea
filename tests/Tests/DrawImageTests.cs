/*
 * Checks image loading order and the empty-part case, each in a fresh folder so only files made
 * here are found.
 */
using System.Drawing;
using System.IO;
using DxLibDLL;
using VisualStudio2015.Main;
using Xunit;

namespace Tests
{
    public class DrawImageTests : DxTest
    {
        [Fact]
        public void PartsAreNumberedByFileName()
        {
            string dir = Enter("order");
            foreach (string name in new[] { "base", "finish", "icon_mouth" })
            {
                Directory.CreateDirectory(Path.Combine(dir, "system/item/image", name));
            }
            string icons = Directory.CreateDirectory(Path.Combine(dir, "system/item/image/icon_eye")).FullName;
            // Files are written out of order with red n*20, so index i showing (i+1)*20 proves
            // icons are ordered by name, 01 to 12, not by creation.
            foreach (int n in new[] { 7, 3, 11, 1, 9, 12, 5, 2, 10, 4, 8, 6 })
            {
                using (Bitmap bmp = new Bitmap(8, 8))
                {
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(n * 20, 0, 0));
                    bmp.Save(Path.Combine(icons, n.ToString("00") + ".png"));
                }
            }

            DrawImage di = new DrawImage();
            di.RoadImage();

            for (int i = 0; i < 12; i++)
            {
                // Drawing the 8x8 icon over the origin and reading (4, 4) shows which file that
                // index holds.
                DX.DrawExtendGraph(0, 0, 8, 8, di.getEyeIconImage(i), DX.TRUE);
                Assert.Equal((i + 1) * 20, Pixel(4, 4).R);
            }
        }

        [Fact]
        public void MissingPartFolderDrawsNothing()
        {
            string dir = Enter("missing");
            string a = Directory.CreateDirectory(Path.Combine(dir, "system/item/image/part/a")).FullName;
            using (Bitmap bmp = new Bitmap(8, 8)) bmp.Save(Path.Combine(a, "01.png"));

            DrawImage2 parts = new DrawImage2();
            parts.RoadImage("part", 2);

            // Only folder a exists, with one file, so mode 1 has no images and getImage gives 0,
            // which the stub never hands out as a loaded handle.
            Assert.Equal(0, parts.getImage(1, 0));
        }
    }
}
