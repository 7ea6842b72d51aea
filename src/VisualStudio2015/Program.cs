/*
 * Configures DxLib as a resizable 1168 by 1024 window with no log file, the assembly name as its
 * title, an icon, and running while unfocused. It then initializes DxLib and sets bilinear
 * drawing, the cursor flag and the back buffer as the draw target. Finally it runs Main.MainMethod
 * and shuts DxLib down once that returns.
 */
using System;

using DxLibDLL;
using System.Reflection;

using STATIC_DATA;

namespace VisualStudio2015
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {

            //outファイルのログを書くフィルター
            //１　書く
            //０　書かない
            DX.SetOutApplicationLogValidFlag(DX.FALSE);

            //ファイルネーム（実行ファイル名を取得）
            DX.SetMainWindowText(Assembly.GetExecutingAssembly().GetName().Name);

            //アイコン
            DX.SetWindowIconHandle(Properties.Resources.ico.Handle);

            //Windowモード
            DX.ChangeWindowMode(DX.TRUE);


            //フォーカスが外れている時でも動作させるための処理
            DX.SetAlwaysRunFlag(DX.TRUE);

            // ウィンド枠の変更可否
            DX.SetWindowSizeChangeEnableFlag(DX.TRUE);


            // サイズを変更したら長さを変更する
            DX.SetGraphMode(NEW_DATA.GAMEN_SIZE_W, NEW_DATA.GAMEN_SIZE_H, 32);

            // On failure the program ends here without calling DxLib_End.
            if (DX.DxLib_Init() < 0)
            {
                return;
            }

            DX.SetDrawMode(DX.DX_DRAWMODE_BILINEAR);

            DX.SetMouseDispFlag(NEW_DATA.CURSOR);

            DX.SetDrawScreen(DX.DX_SCREEN_BACK);

            Main.Main mn = new Main.Main();

            mn.MainMethod();

            DX.DxLib_End();


        }
    }
}
