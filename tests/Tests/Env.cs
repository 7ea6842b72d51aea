/*
 * Base class for the tests. Its static constructor makes one temporary copy of the system folder,
 * loads the DATA sounds from it, and opens the stub window once. Its instance constructor resets
 * the current folder, the mouse and the keys before each test. All of this state is static, which
 * is why parallel test runs are turned off.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using DxLibDLL;
using STATIC_DATA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // テストは一時フォルダで動かす（system/ はビルド先からコピーする）
    public abstract class DxTest
    {
        /// <summary>
        /// A new GUID per run keeps runs from sharing a folder.
        /// </summary>
        static readonly string root = Path.Combine(Path.GetTempPath(), "dxtest" + Guid.NewGuid().ToString("N"));

        static DxTest()
        {
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system"), Path.Combine(root, "system"));
            Directory.SetCurrentDirectory(root);
            // Deletes the copy when the test domain unloads.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(root, true);
            // 音のハンドルは DATA の初期化時にカレントフォルダから読まれる
            RuntimeHelpers.RunClassConstructor(typeof(DATA).TypeHandle);
            DX.SetGraphMode(NEW_DATA.GAMEN_SIZE_W, NEW_DATA.GAMEN_SIZE_H, 32);
            Assert.Equal(0, DX.DxLib_Init());
        }

        protected DxTest()
        {
            // Enter moves to other folders, so each test starts again from root.
            Directory.SetCurrentDirectory(root);
            DX.mouseInput = 0;
            Array.Clear(DX.keys, 0, DX.keys.Length);
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }

        // 新しい空のフォルダに移る
        protected static string Enter(string name)
        {
            string dir = Path.Combine(root, name);
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        // 裏画面の一点の色
        protected static Color Pixel(int x, int y)
        {
            // Writes pixel.bmp in whatever folder is current and reads it back.
            DX.SaveDrawScreen(x, y, x + 1, y + 1, "pixel.bmp");
            using (Bitmap bmp = new Bitmap("pixel.bmp")) return bmp.GetPixel(0, 0);
        }

        protected static void Press(int x, int y, int input)
        {
            // Sets the stub's input fields directly, with no window events.
            DX.mouseX = x;
            DX.mouseY = y;
            DX.mouseInput = input;
        }
    }
}
