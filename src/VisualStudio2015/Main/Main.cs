/*
 * Runs the app's main loop. It loads the base and finish frames and the eye and mouth part images.
 * Each pass then moves the picture by the mouse drag, draws the current frame with its eye and
 * mouth overlays, and advances a frame counter. roop indexes the base or finish sequence and,
 * modulo their own counts, the part images. finish chooses both the sequence and whether each
 * button's mode or finish mode is drawn.
 */
using System;
using DxLibDLL;

using STATIC_DATA;

namespace VisualStudio2015.Main
{
    /// <summary>
    /// メインループ。ウィンドウが閉じられるか Esc が押されるまで回る。
    /// </summary>
    class Main
    {
        // コマを進める間隔（フレーム数）
        int frameWait = 30;

        public void MainMethod()
        {
            // 画像の読み込み
            DrawImage di = new DrawImage();
            di.RoadImage();

            DrawImage2 eye = new DrawImage2();
            eye.RoadImage("eye", di.iconEyeImageLangth());

            DrawImage2 mouth = new DrawImage2();
            mouth.RoadImage("mouth", di.iconMouthImageLangth());

            Action ac = new Action();

            // 目と口のボタン（一行 90x90）
            IconButton eyeButton = new IconButton(NEW_DATA.SIZE_W, 0, 90, 90, di.getEyeAllIconImage(), 0);
            IconButton mouthButton = new IconButton(NEW_DATA.SIZE_W + NEW_DATA.MAIN_SLIDE_W, 0, 90, 90, di.getMouthAllIconImage(), 0);

            // 撮影スロット（アイコンの下）
            cameraButton[] cameras = new cameraButton[3];
            for (int i = 0; i < cameras.Length; i++)
            {
                // All three slots get the same coordinates and differ only by index i, which the
                // tests show picks the slot's save files (data5.txt for index 5).
                cameras[i] = new cameraButton(NEW_DATA.SIZE_W + 100, 300, 200, di.getBaseImage(0), i, NEW_DATA.ZOOM1_X, NEW_DATA.ZOOM1_Y);
            }

            // 絵の位置
            int posX = 0;
            int posY = 0;

            // コマ番号とフレームの数
            int roop = 0;
            int count = 0;

            // 次に鳴らす音
            int piston = 0;

            // 完成中は 1
            int finish = 0;

            // A closed window (ProcessMessage nonzero) or a held Escape key ends the loop and
            // returns from MainMethod.
            while (DX.ProcessMessage() == 0 && DX.CheckHitKey(DX.KEY_INPUT_ESCAPE) == 0)
            {
                DX.ClearDrawScreen();

                // ドラッグで絵を動かす（getMove は前回－今回）
                int[] move = ac.getMove();
                // getMove gives previous minus current, so subtracting makes the picture follow
                // the cursor: a drag of 10 to the right gives -10, and posX grows by 10.
                posX -= move[0];
                posY -= move[1];

                // 絵と部位の描画（部位の a フォルダが無ければ部位は描かない）
                DX.DrawGraph(posX, posY, finish == 1 ? di.getBaseFinishImage(roop) : di.getBaseImage(roop), DX.TRUE);
                // Part frames loop on their own count: with roop 5 and 3 eye files the eye frame
                // is 5 % 3 = 2. Math.Max keeps an empty part folder from dividing by zero, so it
                // then asks for index 0.
                DX.DrawGraph(posX, posY, eye.getImage(finish == 1 ? eyeButton.getFinishMode() : eyeButton.getMode(), roop % Math.Max(1, eye.getFileLength())), DX.TRUE);
                DX.DrawGraph(posX, posY, mouth.getImage(finish == 1 ? mouthButton.getFinishMode() : mouthButton.getMode(), roop % Math.Max(1, mouth.getFileLength())), DX.TRUE);

                // 右側の欄は絵を隠す
                DX.DrawBox(NEW_DATA.SIZE_W, 0, NEW_DATA.GAMEN_SIZE_W, NEW_DATA.GAMEN_SIZE_H, DX.GetColor(0, 0, 0), DX.TRUE);

                // コマを進める
                if (++count >= frameWait)
                {
                    count = 0;
                    roop++;

                    // Finish is tested first, so the end of the finish sequence drops back to base
                    // frame 0 without playing a piston sound.
                    if (finish == 1 && roop >= di.getBaseFinishImageLangth())
                    {
                        // 完成が終わったら素材に戻る
                        finish = 0;
                        roop = 0;
                    }
                    else if (finish == 0 && roop >= di.getBaseImageLangth())
                    {
                        // 一周するたびに順番に音を鳴らす
                        roop = 0;
                        // A sound plays only when the base sequence wraps, and piston then cycles:
                        // with three sounds the order is 0, 1, 2, 0.
                        DX.PlaySoundMem(DATA.PISTONS_SE[piston], DX.DX_PLAYTYPE_BACK);
                        piston = (piston + 1) % DATA.PISTONS_SE.Length;
                    }
                }

                // スペースで完成
                if (ac.KeyCheck(DX.KEY_INPUT_SPACE) == 1)
                {
                    // Resetting roop and count shows finish frame 0 for a full frameWait. KeyCheck
                    // answers once per press, so holding Space does not restart it.
                    finish = 1;
                    roop = 0;
                    count = 0;
                    DX.PlaySoundMem(DATA.FINISH_SE, DX.DX_PLAYTYPE_BACK);
                }

                // ボタンの動作と描画
                eyeButton.IconButtonSystem();
                mouthButton.IconButtonSystem();
                eyeButton.IconButtonDraw();
                mouthButton.IconButtonDraw();

                foreach (cameraButton camera in cameras)
                {
                    // 保存済みのスロットが押されたら、その部位に戻す
                    if (camera.systemButton(eyeButton.getMode(), mouthButton.getMode()) == 1 && camera.getFlag() == 1)
                    {
                        eyeButton.setMode(camera.getEyeNum());
                        mouthButton.setMode(camera.getMouthNum());
                    }
                }

                foreach (cameraButton camera in cameras)
                {
                    camera.drawButton();
                }

                ac.mouseCursor();

                DX.ScreenFlip();
            }
        }
    }
}
