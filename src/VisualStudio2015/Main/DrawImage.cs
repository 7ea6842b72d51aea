/*
 * Loads every png in four folders under system\item\image into lists of DxLib graph handles and
 * hands them out by index or as whole lists. RoadImage has to run before any getter. Until then
 * the lists are empty and the indexed getters throw ArgumentOutOfRangeException. Loading is
 * switched to DxLib's asynchronous mode and not switched back here, so a handle may be returned
 * before its image has finished reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DxLibDLL;

// 画像を呼び出して配置する用

using STATIC_DATA;

namespace VisualStudio2015.Main
{
    /// <summary>
    /// Loads every png in four folders once. A part's number is its position in its folder's
    /// files sorted by name, and that is the number saved in the slot files.
    /// </summary>
    class DrawImage
    {

        List<int> iconEyeImage = new List<int>();
        List<int> iconMouthImage = new List<int>();

        List<int> baseImage = new List<int>();
        List<int> baseFinishImage = new List<int>();

        String[] modeName = { "a", "b", "c", "d", "e", "f", "g", "h", "i" };

        public int strokeImageNum;


        public void RoadImage()
        {
            DX.SetUseASyncLoadFlag(DX.TRUE);

            // OrderBy uses the default string comparison, which compares names character by
            // character. Files 1.png, 2.png and 10.png load in the order 1, 10, 2.
            foreach (string strPath in System.IO.Directory.GetFiles(@".\\system\\item\\image\\icon_eye"
                , "*.png", System.IO.SearchOption.TopDirectoryOnly).OrderBy(f => f))
            {
                // A failed LoadGraph stores -1 rather than being skipped, so list positions still
                // match the sorted file order.
                iconEyeImage.Add(DX.LoadGraph(strPath));
            }

            foreach (string strPath in System.IO.Directory.GetFiles(@".\\system\\item\\image\\icon_mouth"
               , "*.png", System.IO.SearchOption.TopDirectoryOnly).OrderBy(f => f))
            {
                iconMouthImage.Add(DX.LoadGraph(strPath));
            }

            string[] files = System.IO.Directory.GetFiles(@".\\system\\item\\image\\base"
               , "*.png", System.IO.SearchOption.TopDirectoryOnly).OrderBy(f => f).ToArray();

            // strokeImageNum is the number of base pngs, the same value getBaseImageLangth returns
            // after loading.
            strokeImageNum = files.Length;

            foreach (string strPath in files)
            {
                baseImage.Add(DX.LoadGraph(strPath));
            }


            foreach (string strPath in System.IO.Directory.GetFiles(@".\\system\\item\\image\\finish"
               , "*.png", System.IO.SearchOption.TopDirectoryOnly).OrderBy(f => f))
            {
                baseFinishImage.Add(DX.LoadGraph(strPath));
            }

        }

        // 目のアイコン画像をもらう（単体）
        public int getEyeIconImage(int num)
        {
            return iconEyeImage[num];
        }

        // 目のアイコン画像をもらう（複数）
        public List<int> getEyeAllIconImage()
        {
            // Returns the list itself, so a holder such as IconButton shares this instance's list.
            return iconEyeImage;
        }
        public int iconEyeImageLangth()
        {
            return iconEyeImage.Count();
        }
        // 口のアイコン画像をもらう（単体）
        public int getMouthIconImage(int num)
        {
            return iconMouthImage[num];
        }

        // 口のアイコン画像をもらう（複数）
        public List<int> getMouthAllIconImage()
        {
            return iconMouthImage;
        }

        public int iconMouthImageLangth()
        {
            return iconMouthImage.Count();
        }


        // 素材の画像を渡す（単体）
        public int getBaseImage(int num)
        {
            return baseImage[num];
        }

        // listの数量を管理するとき用
        public int getBaseImageLangth()
        {
            return baseImage.Count();
        }


        // 完成品の画像を渡す（単体）
        public int getBaseFinishImage(int num)
        {
            return baseFinishImage[num];
        }

        // listの数量を管理するとき用
        public int getBaseFinishImageLangth()
        {
            return baseFinishImage.Count();
        }


    }
}
