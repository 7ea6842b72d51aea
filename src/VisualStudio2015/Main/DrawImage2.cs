/*
 * Loads the pngs of the lettered subfolders a, b, c and so on under system\item\image\<dir>. It
 * keeps one handle list per subfolder in name order and returns handles by subfolder and file
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DxLibDLL;

namespace VisualStudio2015.Main
{
    class DrawImage2
    {
        // 項目数分を管理する
        List<List<int>> images = new List<List<int>>();

        // フォルダ名（アルファベット）
        String[] modeName = { "a", "b", "c", "d", "e", "f", "g", "h", "i" };
        string dir = "null";
        int folderTotals = 0;
        public int strokeImageNum;

        /// <summary>
        /// images is never cleared. A second call appends its lists after the first call's, and
        /// getImage still indexes from the first.
        /// </summary>
        public void RoadImage(String dir,int folderTotal)
        {
            DX.SetUseASyncLoadFlag(DX.TRUE);

            this.dir = dir;

            try
            {
                // folderTotals is set once every folder is loaded. If a folder is missing or
                // folderTotal is above 9, the exception is caught and it stays 0, so getImage
                // returns 0.
                for (int i=0;i< folderTotal; i++)
                {
                    List<int> list = new List<int>();
                    // The list is added before the folder is read, so a missing folder still
                    // leaves an empty entry that getLength counts.
                    images.Add(list);

                    // ファイルパス（フォルダパス）作成
                    string[] files = System.IO.Directory.GetFiles(@".\\system\\item\\image\\"+dir +"\\"+ modeName[i]
                       , "*.png", System.IO.SearchOption.TopDirectoryOnly).OrderBy(f => f).ToArray();

                    // Overwritten for each folder, so it ends as the file count of the last
                    // subfolder read.
                    strokeImageNum = files.Length;

                    foreach(string strPath in files)
                    {
                        images[i].Add(DX.LoadGraph(strPath));
                    }
                }

                this.folderTotals = folderTotal;


            }
            catch
            {
                Console.Write("エラーファイル{0}", dir);
            }




        }

        // リストの項目数（配列で数えられる）
        public int getLength()
        {
            return images.Count();
        }

        // ファイルの最大値
        public int getFileLength()
        {
            // Counts only subfolder a; other subfolders may hold a different number of files.
            return images[0].Count();
        }

        // 画像のハンドルを渡す
        public int getImage(int mode,int roop)
        {

            if (this.folderTotals > 0)
            {
                return images[mode][roop];
            }
            else
            {
                return 0;
            }
            
        }

    }
}
