/*
 * Input helpers for the UI: a rectangle overlap test, a hand-drawn cursor, a key check that fires
 * once per press, and mouse position and drag readers. KeyCheck and getMove keep state in fields
 * between calls. A second call in the same frame therefore sees what the first left behind:
 * KeyCheck returns 0 and getMove returns a zero move.
 */
using System;
using DxLibDLL;

using STATIC_DATA;

namespace VisualStudio2015.Main
{
    class Action
    {
        // ボタンの同一クリックを防ぐフラグ
        public int buttonHold = 0;

        /// <summary>
        /// Overlap test for two rectangles given as x, y, width, height. Returns 1 only when they
        /// overlap and 0 otherwise. Rectangles that share the same left or top edge (ax == bx)
        /// overlap.
        /// </summary>
        public int contact(int ax, int ay, int aw, int ah, int bx, int by, int bw, int bh)
        {
            // Edges that only touch do not overlap. For a at (0,0,10,10) and b at (10,0,5,5), ax =
            // 0 is not at or past bx = 10, and bx = 10 is not below ax + aw = 10, so the result
            // stays 0.
            int hantei = 0;

            // 二点AB間の判定（X座標）
            if((ax >= bx && ax < bx + bw)|| (bx >= ax && bx < ax + aw))
            {
                // 二点AB間の判定（Y座標）
                if ((ay >= by && ay < by + bh) || (by >= ay && by < ay + ah))
                {
                    hantei = 1;
                }
            }
            return hantei;
        }

        // マウスカーソルの表示
        public void mouseCursor()
        {
            // Draws a 15 by 15 black square spanning -5 to +10 around the pointer, with an 8 by 8
            // white square centred on the pointer.
            if (NEW_DATA.CURSOR == 0)
            {
                int mouseX, mouseY;

                // マウスポインターのX-Y座標取得
                DX.GetMousePoint(out mouseX, out mouseY);

                // ※外側の四角を描画
                DX.DrawBox(mouseX - 5, mouseY - 5, mouseX + 10, mouseY + 10

                    // ※色
                    , DX.GetColor(0, 0, 0)

                    // ※塗りつぶす
                    , DX.TRUE);

                // ※内側の四角を描画
                DX.DrawBox(mouseX - 4, mouseY - 4, mouseX + 4, mouseY + 4

                    // ※色
                    , DX.GetColor(255, 255, 255)

                    // ※塗りつぶす
                    , DX.TRUE);
            }
        }

        // キーの多重入力を防ぐ
        public int KeyCheck(int keyButton)
        {
            if (DX.CheckHitKey(keyButton) == 1)
            {
                // buttonHold is shared by every key checked through this instance and is cleared
                // only once no key at all is down. Holding any key therefore stops a second key
                // from firing.
                if (buttonHold == 0)
                {
                    buttonHold = 1;
                    // Stopping first makes the sound restart from its beginning on each press.
                    DX.StopSoundMem(DATA.BUTTON_SE);
                    DX.PlaySoundMem(DATA.BUTTON_SE, DX.DX_PLAYTYPE_BACK);
                    return 1;
                }
            }
            else if (DX.CheckHitKeyAll() == 0)
            {
                buttonHold = 0;
            }
            return 0;
        }

        int oldPointX = 0;
        int oldPointY = 0;

        public int[] getCenter(double wheel)
        {

            int[] data = new int[2];

            int x;
            int y;

            // マウスポインタの座標を取得、wheelは外側からもらう
            DX.GetMousePoint(out x, out y);

            // The cast truncates toward zero: pointer (101, 200) with wheel 1.5 gives (151, 300).
            data[0] = (int)(x * wheel);
            data[1] = (int)(y * wheel);

            return data;
        }

        public int[] getMove()
        {

            int[] data = new int[2];


            int x;
            int y;

            DX.GetMousePoint(out x, out y);


            // 左クリックの入力
            if ((DX.GetMouseInput() & DX.MOUSE_INPUT_LEFT) != 0 && NEW_DATA.SIZE_W > x)
            {
                // The move is old minus new, so dragging 5 px to the right gives -5 in data[0].
                // With the button up, or the pointer at x >= SIZE_W, both entries stay 0.
                data[0] = oldPointX - x;
                data[1] = oldPointY - y;
            }

            // The position is stored on every call, not only while dragging. A drag's first delta
            // is therefore measured from the previous call and does not jump.
            oldPointX = x;
            oldPointY = y;


            return data;
        }


    }
}
