/*
 * Builds two sets of clickable image buttons, one pair per handle in imageList, and tracks a
 * selection in each: mode from the left set and finishMode from the set shifted sizeX to the
 * right. IconButtonSystem polls every publicButton once per call and keeps the index of the last
 * one whose getClickFlag returns 1. IconButtonDraw then marks mode with a blue bar and finishMode
 * with a red one, and dims the other rows. Both selections start at 0, the first item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DxLibDLL;

namespace VisualStudio2015.Main
{
    class IconButton
    {

        // 各項目のボタン
        List<publicButton> buttonList = new List<publicButton>();
        List<publicButton> finishButtonList = new List<publicButton>();

        int mode;
        int finishMode;

        List<int> imageList;

        int x;
        int y;
        int sizeX;
        int sizeY;

        /// <summary>
        /// Row i sits at y + sizeY * i. The list is kept by reference, and the number of rows is
        /// taken from its size here.
        /// </summary>
        public IconButton(int x,int y,int sizeX,int sizeY,List<int> imageList,int num)
        {
            // 画像リストを獲得
            this.imageList = imageList;

            // X座標
            this.x = x;

            // Y座標
            this.y = y;

            // 幅
            this.sizeX = sizeX;

            // 高さ
            this.sizeY = sizeY;

            // 各項目のボタンプロトタイプを作成し、格納する
            for (int i=0;i< imageList.Count();i++)
            {
                publicButton pb = new publicButton();

                // 必要なものを受け渡す
                pb.initButton(this.x, this.y, this.sizeX, this.sizeY, imageList[i],i);

                // リストに格納する
                buttonList.Add(pb);
            }

            for (int i = 0; i < imageList.Count(); i++)
            {
                publicButton pb = new publicButton();

                // 必要なものを受け渡す
                pb.initButton(this.x + this.sizeX, this.y, this.sizeX, this.sizeY, imageList[i], i);

                // リストに格納する
                finishButtonList.Add(pb);
            }



            // 何も選んでない状態に初期化する
            mode = 0;


        }

        // ボタンの動作を格納
        public void IconButtonSystem()
        {

            // When several buttons report a click in the same call, the highest index wins,
            // because later iterations overwrite mode.
            for (int i=0;i< buttonList.Count(); i++)
            {
                buttonList[i].systemButton();

                // 押すと入力された値を格納する
                if (buttonList[i].getClickFlag() == 1)
                {
                    this.mode = i;
                }
            }

            for (int i = 0; i < finishButtonList.Count(); i++)
            {
                finishButtonList[i].systemButton();

                // 押すと入力された値を格納する
                if (finishButtonList[i].getClickFlag() == 1)
                {
                    this.finishMode = i;
                }
            }

        }

        // ボタンの表示
        public void IconButtonDraw()
        {


            // Trace with x = 0 and sizeX = 90. The blue bar spans 30 to 90, and the red bar spans
            // 90 to 160 (90 + 90 + 30 - 50). The icon box spans 45 to 135 and is drawn after the
            // bars, so it covers their inner parts.
            for (int i = 0; i < buttonList.Count(); i++)
            {

                // 選択されている項目は四角で囲んで表記する
                if (mode == i)
                {
                    // 四角の描画
                    DX.DrawBox(x + sizeX / 3, y + (sizeY * i), x + sizeX, y + sizeY + (sizeY * i)
                       , DX.GetColor(0, 0, 255)
                       , DX.TRUE);
                }

                if (finishMode == i)
                {

                    // 四角の描画
                    DX.DrawBox(x + sizeX, y + (sizeY * i), x + sizeX +sizeX +sizeX/3 -50, y + sizeY + (sizeY * i)
                       , DX.GetColor(255, 0, 0)
                       , DX.TRUE);
                }

                // モードが違うなら半透明化する
                if (mode != i && finishMode !=i)
                {
                    // 半透明描画
                    DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA, 128 / 2);
                }

                // 四角の描画
                DX.DrawBox(x + (sizeX / 2), y + (sizeY * i), x + sizeX + (sizeX / 2), y + sizeY + (sizeY * i)
                   , DX.GetColor(80, 80, 0)
                   , DX.TRUE);

                // ボタンの描画
                DX.DrawExtendGraph(x + 2 + (sizeX / 2), y + (sizeY * i) + 2
                    , x - 2 + sizeX + (sizeX / 2), y + sizeY + (sizeY * i) - 2,
                    imageList[i]
                    , DX.TRUE);

                // 半透明を戻す
                DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA, 255);



            }
        }

        public int getMode()
        {
            return this.mode;
        }

        /// <summary>
        /// No range check is made: a value outside the row indices leaves no row marked blue.
        /// </summary>
        public void setMode(int mode)
        {
            this.mode = mode;
        }

        public int getFinishMode()
        {
            return this.finishMode;
        }


    }
}
