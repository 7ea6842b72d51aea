// DXライブラリ（DxLibDLL）の代用品（スタブ）です。本物はWindows専用のネイティブライブラリなので、
// このプロジェクトが呼ぶメンバーだけを Windows Forms と System.Drawing で置き換えています。
// 音は鳴らさず、PlaySoundMem は鳴らした音のファイル名を標準出力に一行書きます。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace DxLibDLL
{
    public static class DX
    {
        public const int TRUE = 1;
        public const int FALSE = 0;
        public const int DX_DRAWMODE_NEAREST = 0;
        public const int DX_DRAWMODE_BILINEAR = 1;
        public const int DX_SCREEN_BACK = -2;
        public const int DX_BLENDMODE_ALPHA = 1;
        public const int DX_PLAYTYPE_BACK = 1;
        public const int MOUSE_INPUT_LEFT = 1;

        // キーの値は Windows Forms の Keys の値
        public const int KEY_INPUT_ESCAPE = (int)Keys.Escape;
        public const int KEY_INPUT_SPACE = (int)Keys.Space;
        public const int KEY_INPUT_P = (int)Keys.P;
        public const int KEY_INPUT_LSHIFT = (int)Keys.ShiftKey;
        // 日本語キーボードの @ キー（USキーボードでは ` キー）
        public const int KEY_INPUT_AT = (int)Keys.Oemtilde;

        // 入力の状態（ウィンドウのイベントで更新される。テストから設定してもよい）
        public static int mouseX, mouseY, mouseInput;
        public static bool[] keys = new bool[256];

        // 設定
        static string title = "DxLib";
        static IntPtr iconHandle = IntPtr.Zero;
        static int windowMode = TRUE, sizeChange = FALSE, mouseDisp = TRUE, drawMode = DX_DRAWMODE_NEAREST;
        static int width = 640, height = 480, blendAlpha = 255;

        static Form window;
        static bool closed;
        static Bitmap back;
        static Graphics g;
        static Stopwatch clock = Stopwatch.StartNew();
        static long lastFlip;

        // ハンドルは 1 から（0 は無効）
        static List<Bitmap> graphs = new List<Bitmap> { null };
        static List<string> sounds = new List<string> { null };

        // Windows のパス（\ 区切り）をこの環境のパスに直す
        static string Path(string file)
        {
            return file.Replace('\\', '/');
        }

        public static int SetMainWindowText(string text) { title = text; return 0; }
        public static int SetWindowIconHandle(IntPtr icon) { iconHandle = icon; return 0; }
        public static int ChangeWindowMode(int flag) { windowMode = flag; return 0; }
        public static int SetWindowSizeChangeEnableFlag(int flag) { sizeChange = flag; return 0; }

        // 代用品はログを書かず、フォーカスが無くても動き、読み込みはすぐ終わり、描画は常に裏画面へ
        public static int SetOutApplicationLogValidFlag(int flag) { return 0; }
        public static int SetAlwaysRunFlag(int flag) { return 0; }
        public static int SetUseASyncLoadFlag(int flag) { return 0; }
        public static int SetDrawScreen(int screen) { return 0; }

        /// <summary>
        /// Unlike DxLib, this stub only records the size: colorBitDepth is ignored, and a call
        /// after DxLib_Init resizes neither the window nor the back buffer.
        /// </summary>
        public static int SetGraphMode(int w, int h, int colorBitDepth)
        {
            width = w;
            height = h;
            return 0;
        }

        public static int DxLib_Init()
        {
            try
            {
                window = new Form { Text = title, ClientSize = new Size(width, height), KeyPreview = true };
                window.FormBorderStyle = sizeChange == TRUE ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                // DxLib goes full screen when window mode is FALSE, but this stub only maximizes
                // the window, and the back buffer keeps its size.
                if (windowMode == FALSE) window.WindowState = FormWindowState.Maximized;
                if (iconHandle != IntPtr.Zero) window.Icon = Icon.FromHandle(iconHandle);
                window.MouseMove += (s, e) => { mouseX = e.X; mouseY = e.Y; };
                window.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) mouseInput |= MOUSE_INPUT_LEFT; };
                window.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left) mouseInput &= ~MOUSE_INPUT_LEFT; };
                window.KeyDown += (s, e) => { keys[(int)e.KeyCode & 255] = true; };
                window.KeyUp += (s, e) => { keys[(int)e.KeyCode & 255] = false; };
                window.FormClosed += (s, e) => { closed = true; };
                window.Show();
                back = new Bitmap(width, height);
                g = Graphics.FromImage(back);
                SetDrawMode(drawMode);
                SetMouseDispFlag(mouseDisp);
                closed = false;
                Application.DoEvents();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return -1;
            }
        }

        public static int DxLib_End()
        {
            if (window != null && !closed) window.Close();
            window = null;
            return 0;
        }

        // ウィンドウが閉じられていたら -1
        public static int ProcessMessage()
        {
            Application.DoEvents();
            return closed || window == null ? -1 : 0;
        }

        public static int SetMouseDispFlag(int flag)
        {
            mouseDisp = flag;
            if (window != null && flag == FALSE) Cursor.Hide();
            else if (window != null) Cursor.Show();
            return 0;
        }

        public static int SetDrawMode(int mode)
        {
            drawMode = mode;
            if (g != null) g.InterpolationMode = mode == DX_DRAWMODE_BILINEAR ? InterpolationMode.Bilinear : InterpolationMode.NearestNeighbor;
            return 0;
        }

        /// <summary>
        /// Only DX_BLENDMODE_ALPHA is imitated: any other mode draws unblended here, where DxLib
        /// would apply that mode.
        /// </summary>
        public static int SetDrawBlendMode(int blendMode, int blendParam)
        {
            blendAlpha = blendMode == DX_BLENDMODE_ALPHA ? blendParam : 255;
            return 0;
        }

        public static uint GetColor(int red, int green, int blue)
        {
            return (uint)((red << 16) | (green << 8) | blue);
        }

        static Color ToColor(uint color)
        {
            return Color.FromArgb(blendAlpha, (int)(color >> 16) & 255, (int)(color >> 8) & 255, (int)color & 255);
        }

        public static int ClearDrawScreen()
        {
            g.Clear(Color.Black);
            return 0;
        }

        // 裏画面を表に出して、次のフレーム（約1/60秒）まで待つ
        public static int ScreenFlip()
        {
            if (window == null || closed) return -1;
            using (Graphics front = window.CreateGraphics()) front.DrawImageUnscaled(back, 0, 0);
            long wait = lastFlip + 16 - clock.ElapsedMilliseconds;
            if (wait > 0) Thread.Sleep((int)wait);
            lastFlip = clock.ElapsedMilliseconds;
            return 0;
        }

        public static int LoadGraph(string fileName)
        {
            try
            {
                using (Image image = Image.FromFile(Path(fileName)))
                {
                    graphs.Add(new Bitmap(image));
                }
                return graphs.Count - 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        // 有効なハンドルの画像（無効なら null）
        static Bitmap Graph(int grHandle)
        {
            return grHandle > 0 && grHandle < graphs.Count ? graphs[grHandle] : null;
        }

        // 画像を捨てる（ハンドルは以後無効）
        public static int DeleteGraph(int grHandle)
        {
            if (Graph(grHandle) == null) return -1;
            graphs[grHandle].Dispose();
            graphs[grHandle] = null;
            return 0;
        }

        public static int DrawGraph(int x, int y, int grHandle, int transFlag)
        {
            Bitmap image = Graph(grHandle);
            if (image == null) return -1;
            return DrawExtendGraph(x, y, x + image.Width, y + image.Height, grHandle, transFlag);
        }

        // 透過フラグが FALSE なら画像のアルファは使わない
        public static int DrawExtendGraph(int x1, int y1, int x2, int y2, int grHandle, int transFlag)
        {
            Bitmap image = Graph(grHandle);
            if (image == null) return -1;
            if (transFlag == TRUE && blendAlpha == 255)
            {
                // そのまま描く（ColorMatrix は遅い）
                g.DrawImage(image, new Rectangle(x1, y1, x2 - x1, y2 - y1));
                return 0;
            }
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix33 = transFlag == TRUE ? blendAlpha / 255f : 0f;
            matrix.Matrix43 = transFlag == TRUE ? 0f : blendAlpha / 255f;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(image, new Rectangle(x1, y1, x2 - x1, y2 - y1), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return 0;
        }

        // (x2, y2) は含まない
        public static int DrawBox(int x1, int y1, int x2, int y2, uint color, int fillFlag)
        {
            using (SolidBrush brush = new SolidBrush(ToColor(color)))
            {
                if (fillFlag == TRUE) g.FillRectangle(brush, x1, y1, x2 - x1, y2 - y1);
                else using (Pen pen = new Pen(brush)) g.DrawRectangle(pen, x1, y1, x2 - x1 - 1, y2 - y1 - 1);
            }
            return 0;
        }

        public static int DrawString(int x, int y, string text, uint color)
        {
            using (SolidBrush brush = new SolidBrush(ToColor(color))) g.DrawString(text, SystemFonts.DefaultFont, brush, x, y);
            return 0;
        }

        // 裏画面の (x1, y1)-(x2, y2) を BMP で保存する
        public static int SaveDrawScreen(int x1, int y1, int x2, int y2, string fileName)
        {
            using (Bitmap area = back.Clone(new Rectangle(x1, y1, x2 - x1, y2 - y1), PixelFormat.Format24bppRgb))
            {
                area.Save(Path(fileName), ImageFormat.Bmp);
            }
            return 0;
        }

        public static int GetMousePoint(out int xBuf, out int yBuf)
        {
            xBuf = mouseX;
            yBuf = mouseY;
            return 0;
        }

        public static int GetMouseInput()
        {
            return mouseInput;
        }

        public static int CheckHitKey(int keyCode)
        {
            return keys[keyCode & 255] ? 1 : 0;
        }

        // どれかのキーが押されていれば 1
        public static int CheckHitKeyAll()
        {
            return Array.IndexOf(keys, true) >= 0 ? 1 : 0;
        }

        // 音のファイルがあればハンドルを返す
        public static int LoadSoundMem(string fileName)
        {
            if (!System.IO.File.Exists(Path(fileName))) return -1;
            sounds.Add(fileName);
            return sounds.Count - 1;
        }

        // 有効なハンドルの音のファイル名（無効なら null）
        static string Sound(int soundHandle)
        {
            return soundHandle > 0 && soundHandle < sounds.Count ? sounds[soundHandle] : null;
        }

        public static int PlaySoundMem(int soundHandle, int playType)
        {
            string sound = Sound(soundHandle);
            if (sound == null) return -1;
            Console.WriteLine("PlaySoundMem: " + sound);
            return 0;
        }

        /// <summary>
        /// Stops nothing here and only checks the handle, where DxLib stops the sound's playback.
        /// </summary>
        public static int StopSoundMem(int soundHandle)
        {
            return Sound(soundHandle) == null ? -1 : 0;
        }
    }
}
