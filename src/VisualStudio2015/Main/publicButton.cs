/*
 * Handles one button of a row: it stores a rectangle shifted down by num rows, and each
 * systemButton call raises clickFlag only on the frame the left button goes down over it, playing
 * the button sound.
 */
using System;
using DxLibDLL;

using STATIC_DATA;

namespace VisualStudio2015.Main
{
    /// <summary>
    /// IconButton の一行分のボタン。num 番目は y + num * sizeY に置かれる。
    /// </summary>
    class publicButton
    {
        // アクションを管理するモジュール
        Action ac = new Action();

        int x;
        int y;
        int sizeX;
        int sizeY;

        // 押された瞬間だけ 1
        int clickFlag = 0;

        // ボタンを押し続けている間は 1（同一クリックを防ぐ）
        int hold = 0;

        public void initButton(int x, int y, int sizeX, int sizeY, int image, int num)
        {
            this.x = x;
            // Example: y 0, num 2 and sizeY 90 place the button at y 180.
            this.y = y + num * sizeY;
            this.sizeX = sizeX;
            this.sizeY = sizeY;
        }

        // 毎フレーム一回呼ぶ
        public void systemButton()
        {
            int pointX, pointY;

            DX.GetMousePoint(out pointX, out pointY);

            // Cleared on every call, so getClickFlag reads 1 for just one frame per press.
            clickFlag = 0;

            // 左クリックの入力
            if ((DX.GetMouseInput() & DX.MOUSE_INPUT_LEFT) != 0)
            {
                // cameraButton と同じくカーソルの5x5の四角で判定する
                if (hold == 0 && ac.contact(x, y, sizeX, sizeY, pointX, pointY, 5, 5) == 1)
                {
                    clickFlag = 1;

                    // Stopping first restarts the sound when clicks come quickly.
                    DX.StopSoundMem(DATA.BUTTON_SE);
                    DX.PlaySoundMem(DATA.BUTTON_SE, DX.DX_PLAYTYPE_BACK);
                }

                hold = 1;
            }
            else
            {
                hold = 0;
            }
        }

        public int getClickFlag()
        {
            return clickFlag;
        }
    }
}
