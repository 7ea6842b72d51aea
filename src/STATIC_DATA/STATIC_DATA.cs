/*
 * Global settings kept as mutable public statics: screen and window sizes, cursor mode and camera
 * zoom values in NEW_DATA, and DxLib sound handles in DATA. NEW_DATA.CURSOR is read in two places.
 * Program passes it to SetMouseDispFlag, and Action.mouseCursor draws its own pointer only when it
 * is 0, so the system cursor and the drawn one are not both shown.
 */
using DxLibDLL;

namespace STATIC_DATA
{
     public static class NEW_DATA
    {
        /* 内部カメラか外部か */

        // 描画ＭＡＸサイズ
        /// <summary>
        /// getMove ignores drags at x of SIZE_W (768) or more.
        /// </summary>
        public static int SIZE_W = 768;
        public static int SIZE_H = 1024;

        /// <summary>
        /// GAMEN_SIZE_W and GAMEN_SIZE_H set the graph mode size. MAIN_SLIDE_W is computed from
        /// them once, at type initialization: (1168 - 768) / 2 = 200. It is not recomputed if
        /// either field changes later.
        /// </summary>
        public static int GAMEN_SIZE_W = 1168;
        public static int GAMEN_SIZE_H = 1024;

        // 外部の長さ
        public static int MAIN_SLIDE_W = (GAMEN_SIZE_W - SIZE_W) / 2;

        // マウスカーソルを表示するかどうか
        public static int CURSOR = 1;

        // 内部か外部カメラかを見分ける
        // 1は内部カメラ（つまり本番環境）
        public static int WHITE_FLASH = 1;

        /* カメラ番号 */

        // カメラ番号1と2に関するスケールと座標
        public static double SCALE_SIZE1 = 1.3;
        public static int ZOOM1_X = 100;
        public static int ZOOM1_Y = 0;

        // 数字２は基本つかわない
        public static double SCALE_SIZE2 = 1.3;
        public static int ZOOM2_X = 100;
        public static int ZOOM2_Y = 200;


    }



    public static class DATA
    {
        // スライド開始モード移動フラグ
        public static int ST_START = 1;

        /// <summary>
        /// Each handle is loaded when DATA is first initialized, so DATA should first be touched
        /// after DX.DxLib_Init.
        /// </summary>
        static public int PISTON_SE1 = DX.LoadSoundMem("system\\item\\se\\add\\01.wav");
        static public int PISTON_SE2 = DX.LoadSoundMem("system\\item\\se\\add\\02.wav");
        static public int PISTON_SE3 = DX.LoadSoundMem("system\\item\\se\\add\\03.wav");
        static public int PISTON_SE4 = DX.LoadSoundMem("system\\item\\se\\add\\04.wav");
        static public int PISTON_SE5 = DX.LoadSoundMem("system\\item\\se\\add\\05.wav");
        static public int PISTON_SE6 = DX.LoadSoundMem("system\\item\\se\\add\\06.wav");
        static public int PISTON_SE7 = DX.LoadSoundMem("system\\item\\se\\add\\07.wav");
        static public int PISTON_SE8 = DX.LoadSoundMem("system\\item\\se\\add\\08.wav");


        /// <summary>
        /// The array copies the eight handle values in order, so PISTONS_SE[0] is PISTON_SE1.
        /// Assigning a PISTON_SE field later does not change the array.
        /// </summary>
        static public int[] PISTONS_SE = new int[]{ PISTON_SE1, PISTON_SE2 , PISTON_SE3, PISTON_SE4 , PISTON_SE5, PISTON_SE6, PISTON_SE7, PISTON_SE8};

        // 追加したもの
        static public int FINISH_SE = DX.LoadSoundMem("system\\item\\se\\add\\finish.wav");
        static public int BUTTON_SE = DX.LoadSoundMem("system\\item\\se\\button.mp3");

    }
}
