/*
 * One save slot, numbered num, drawn as a button in row num of a column. Pressing it while empty
 * captures a 300 by 300 square of the draw screen at camX, camY to camera<num>.bmp. It also keeps
 * the eye and mouth numbers passed to systemButton and writes them to data<num>.txt. The
 * constructor reads that file back, so a filled slot survives a restart. A filled slot shows its
 * capture plus a small square to the left that captures again, and left Shift with @ empties it.
 */
using System;
using System.Text;
using DxLibDLL;

using System.IO;

using STATIC_DATA;

namespace VisualStudio2015.Main
{
    class cameraButton
    {
        // アクションを管理するモジュール
        Action ac = new Action();

        /// <summary>
        /// Press animation counter. It is set to 10 on a press and lowered by one per systemButton
        /// call. While it is above 0, a new press on the main button is ignored, and drawButton
        /// shrinks and shifts the icon by it.
        /// </summary>
        int iconAction = 0;

        int pointX, pointY;

        /// <summary>
        /// 1 while the left button was already down on the previous call, so a held button triggers
        /// the press actions only once until release.
        /// </summary>
        int clickFlag = 0;
        int sw = 0;

        // X座標
        int x;

        // Y座標
        int y;

        // 幅
        int sizeX;

        // 高さ
        int sizeY;

        // 画像のハンドル
        int image;

        int num;

        int flag = 0;

        // 目の番号
        int eyeImage;
        // 口の番号
        int mouthImage;

        // カメラ座標
        int camX;
        int camY;

        int viewImage;

        /// <summary>
        /// Added to x and y in the constructor, so the button sits 40 px right of and below the
        /// given position. This leaves a strip on its left for the re-capture square.
        /// </summary>
        int deleteAreaX = 40;

        /// <summary>
        /// With 0, systemButton returns 0 without reading input, and drawButton skips the button.
        /// </summary>
        public int viewFlag = 1;

        int cameraSize = 300;


        /// <summary>
        /// fileCheck runs here and may call LoadGraph, so slots have to be built after DxLib_Init.
        /// </summary>
        public cameraButton(int x,int y,int size,int image,int num,int camX,int camY)
        {
            this.x = x + deleteAreaX;
            this.y = y + deleteAreaX;
            this.sizeX = size;
            this.sizeY = size;
            this.image = image;
            this.num = num;
            this.camX = camX;
            this.camY = camY;

            fileCheck();
        }


        public int systemButton(int eyeImage,int mouthImage)
        {

            // 表示フラグが立っていない時
            if (this.viewFlag == 0)
            {
                return 0;
            }

            DX.GetMousePoint(out pointX, out pointY);


            sw = 0;

            if (iconAction > 0)
            {
                iconAction--;
            }

            // 左クリックの入力
            if ((DX.GetMouseInput() & DX.MOUSE_INPUT_LEFT) != 0)
            {

                // sw is set on every call while the left button is down, so it is 1 for each frame
                // of a held press over the button, not only the first. The 5 by 5 pointer box
                // means a pointer up to 4 px left of or above the button still hits.
                sw = ac.contact(x, y + num * sizeY, sizeX, sizeY, pointX, pointY, 5, 5);


                // ボタンが押された時様の関数と、アイコンのアクションが終了した時且つクリックフラグが発生している状態にはアイコンアクションを行わない
                if (sw == 1 && iconAction == 0 && clickFlag == 0)
                {
                    iconAction = 10;

                    // On a filled slot, a press only restarts the animation and the sound; the
                    // stored numbers and the image stay.
                    if (flag == 0)
                    {
                        flag = 1;

                        // 押されたボタンのみ画像をもらう
                        this.eyeImage = eyeImage;
                        this.mouthImage = mouthImage;

                        // SaveDrawScreen reads the current draw screen, which Program sets to the
                        // back buffer. The capture holds whatever has been drawn there so far this
                        // frame.
                        DX.SaveDrawScreen(this.camX, this.camY,this.camX + cameraSize,this.camY+ cameraSize, "system\\item\\save\\camera" + num.ToString() + ".bmp");
                        // 前の画像を捨ててから読み直す
                        DX.DeleteGraph(viewImage);
                        viewImage = DX.LoadGraph("system\\item\\save\\camera" + num.ToString() + ".bmp");

                        fileWrite();

                    }

                    DX.StopSoundMem( DATA.BUTTON_SE);
                    DX.PlaySoundMem(DATA.BUTTON_SE, DX.DX_PLAYTYPE_BACK);


                }

                // The re-capture square starts at x + 2 - 40 and is -4 + 40 = 36 px each way. It
                // responds only on a filled slot and does not set sw.
                if (ac.contact(x + 2 - deleteAreaX, y + 2 + num * sizeY, -4 + deleteAreaX, -4 + deleteAreaX, pointX, pointY, 5, 5) == 1 && clickFlag == 0 && flag == 1)
                {
                    flag = 1;
                    this.eyeImage = eyeImage;
                    this.mouthImage = mouthImage;

                    DX.SaveDrawScreen(this.camX, this.camY, this.camX + cameraSize, this.camY + cameraSize, "system\\item\\save\\camera" + num.ToString() + ".bmp");
                    DX.DeleteGraph(viewImage);
                    viewImage = DX.LoadGraph("system\\item\\save\\camera" + num.ToString() + ".bmp");

                    fileWrite();
                    DX.StopSoundMem(DATA.BUTTON_SE);
                    DX.PlaySoundMem(DATA.BUTTON_SE, DX.DX_PLAYTYPE_BACK);
                }

                // Set after both checks so that each of them sees the first call of a press.
                clickFlag = 1;
            }
            else
            {
                clickFlag = 0;
            }


            // Checked on every call, so the file is rewritten each frame while the keys stay down.
            // The bmp stays on disk and is ignored while the text file says false.
            if (DX.CheckHitKey(DX.KEY_INPUT_AT) == 1 && DX.CheckHitKey(DX.KEY_INPUT_LSHIFT) == 1)
            {
                this.eyeImage = 0;
                this.mouthImage = 0;
                flag = 0;

                // ファイルへの書き出し
                StreamWriter w1 = File.CreateText("system\\item\\save\\data" + num.ToString() +".txt");

                w1.WriteLine("false");

                // ファイルを閉じる
                w1.Close();
            }

            
            return sw;

        }


        // 画像が押された時の描画
        public void drawButton()
        {

            if (viewFlag != 0)
            {
                if (flag == 0)
                {
                
                DX.DrawBox(x, y + sizeY * num, x + sizeX, y + sizeY * num + sizeY
                   , DX.GetColor(80, 80, 0)
                   , DX.TRUE);

                // ボタンの描画
                DX.DrawExtendGraph(x + 2 + iconAction / 2, y + 2 + iconAction / 2 + num * sizeY
                    , x - 4 + sizeX - iconAction, y - 4 + sizeY - iconAction + num * sizeY, image, DX.TRUE);

               
                }else if(flag == 1)
                {

                    // The icon is drawn from x - 38 to x - 4, inside the 36 px square that
                    // systemButton tests. The saved capture then takes the icon's place on the
                    // main button.
                    DX.DrawExtendGraph(x + 2 - deleteAreaX, y + 2 + num * sizeY
                   , x - 4 + deleteAreaX - deleteAreaX, y - 4 + deleteAreaX + num * sizeY, image, DX.TRUE);


                    DX.DrawBox(x, y + sizeY * num, x + sizeX, y + sizeY * num + sizeY
                       , DX.GetColor(80, 80, 0)
                       , DX.TRUE);

                    // ボタンの描画
                    DX.DrawExtendGraph(x + 2 + iconAction / 2, y + 2 + iconAction / 2 + num * sizeY
                        , x - 4 + sizeX - iconAction, y - 4 + sizeY - iconAction + num * sizeY,
                        viewImage, DX.TRUE);

                }
                
            }



            if (DX.CheckHitKey(DX.KEY_INPUT_P) == 1)
            {
                DX.DrawBox(pointX, pointY, pointX + cameraSize, pointY + cameraSize,
                DX.GetColor(80, 80, 0)
                , DX.FALSE);

                DX.DrawString(pointX, pointY, "X:" + pointX.ToString() + " Y:" + pointY.ToString() , DX.GetColor(80, 80, 0));
            }
        }

        // 初期化
        public void fileCheck()
        {
            // パスを結合する（File.Exists は Mono では \ 区切りを読まない）
            string filepath = Path.Combine("system", "item", "save", "data" + num.ToString() + ".txt");

            if (File.Exists(filepath))
            {
                StreamReader sr = new StreamReader(filepath, Encoding.GetEncoding("Shift_JIS"));
                string data = sr.ReadToEnd();

                sr.Close();

                // "false" (with "\r\n" or "\n" after it, as WriteLine leaves) marks an empty slot.
                // Anything else is read as "eye,mouth". The line end after the mouth value is
                // whitespace that int.Parse accepts.
                if (data.TrimEnd() != "false")
                {
                    string[] values = data.Split(',');

                    // 部位のロード
                    eyeImage = int.Parse(values[0]);
                    mouthImage = int.Parse(values[1]);

                    flag = 1;

                    viewImage = DX.LoadGraph("system\\item\\save\\camera" + num.ToString() + ".bmp");


                }
            }
            else
            {
                // ファイルへの書き出し
                StreamWriter w1 = File.CreateText(filepath);

                w1.WriteLine("false");

                // ファイルを閉じる
                w1.Close();
            }
        }

        // ファイル作成
        public void fileWrite()
        {

            // パスを結合する
            string filepath = "system\\item\\save\\data" + num.ToString() + ".txt";
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // ファイルへの書き出し
            StreamWriter w1 = new StreamWriter(filepath, false, enc);

            w1.WriteLine(eyeImage.ToString() + "," + mouthImage.ToString());


            // ファイルを閉じる
            w1.Close();
        }

        // 目の番号を返す
        public int getEyeNum()
        {
            // Returns 0 both for an empty slot and for eye number 0, so getFlag is what tells
            // whether the slot is filled.
            return eyeImage;
        }

        // 口の番号を返す
        public int getMouthNum()
        {
            return mouthImage;
        }

        // 配置された時に受け渡しを行う
        public int getSw()
        {
            return sw;
        }

        public int getFlag()
        {
            return flag;
        }
    }
}
