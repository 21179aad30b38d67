/*
 * Builds a read-only text report of the teams held by the main form, listing each team's
 * blueprints with their per-unit material cost and count, then the team's total cost and blueprint
 * count. TeamAnalyze walks Main.TeamData row by row and collects blueprints into three parallel
 * lists (path, count, cost) that share one index. It writes out the collected team whenever a new
 * team-name row arrives, and after the loop it writes the last team the same way and puts the
 * whole text into the text box. Columns are padded with Spacer using Shift_JIS byte lengths, and
 * Load and Resize keep the text box sized to the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CustomBattleEditer
{
    public partial class Analyzed : Form
    {
        //メインインスタンス
        Main mainInstance;

        /// <summary>
        /// The Main instance is kept because TeamAnalyze reads its TeamData and calls BPGetName and
        /// blueprintCostReader on it.
        /// </summary>
        public Analyzed(Main mainInstanceTemp)
        {
            InitializeComponent();
            mainInstance = mainInstanceTemp;
        }

        //フォームサイズが変更されたとき（テキストボックスに値を適用して）
        private void FitSize()
        {
            Data.Left = 0;
            Data.Top = 0;
            // The text box is sized from the form's outer Height and Width, which include the
            // frame, so fixed amounts are subtracted to keep it inside the client area.
            Data.Height = Height - 46;
            Data.Width = Width - 18;
        }

        //フォーム起動時
        private void Analyzed_Load(object sender, EventArgs e)
        {
            // The analysis fills the text box before it is sized, so the text is already in place
            // on first show.
            TeamAnalyze();
            FitSize();
        }

        //チーム分析
        private void TeamAnalyze()
        {
            //変数宣言
            string textTemp = "";                       //Data用
            // -1 means no per-team material value has been read. This value is not reset at a new
            // team name, so once set it applies to every later team until another material row
            // replaces it.
            float mattemp = -1;                         //材料残量格納用
            // bplist, numlist and costlist are parallel: index i in each describes the same
            // blueprint, so they are always added to and cleared together.
            List<string> bplist = new List<string>();   //チーム内ブループリント格納用
            List<int> numlist = new List<int>();        //ブループリントの個数格納用
            List<float> costlist = new List<float>();   //ブループリントのコスト格納用

            //データを読み込み、分割
            Encoding hikaku = Encoding.GetEncoding("shift_jis");    //Byte計測用
            // Rows that contain none of the three markers are ignored.
            foreach (string row in mainInstance.TeamData)
            {
                //変数宣言
                float costSum;                                      //チーム総コスト
                float numSum;                                       //チーム内ブループリント総数
                string costTemp;                                    //1つのブループリントのコスト

                //それぞれの行を分割し、何の行なのかで分岐
                row.Replace(Environment.NewLine, "");
                // A team-name row closes the previous team, so that team's report is written here
                // before the header for the new team is added.
                if (row.IndexOf("チーム名：") != -1)
                {
                    //チームに一個以上ブループリントがいるならデータを返す
                    if (bplist.Count() != 0)
                    {
                        //結果格納用
                        costSum = 0;
                        numSum = 0;

                        //分析結果を結合
                        for (int i = 0; i < bplist.Count(); i++)
                        {
                            //ブループリント名
                            string name = mainInstance.BPGetName(bplist[i]);

                            //ブループリントコスト
                            if (costlist[i] != 0)
                            {
                                // The per-unit cost is shown rounded down, e.g. 123.7 shows as
                                // 123, but the total below uses the unrounded value.
                                costTemp = Math.Floor(costlist[i]).ToString();
                            }
                            else
                            {
                                // A zero cost is shown as "--" and still adds 0 to the total.
                                costTemp = "--";
                            }

                            //結果を追加
                            textTemp = textTemp
                                + "  " + name + Spacer(50 - hikaku.GetByteCount(costTemp + name))        //ブループリント名
                                + costTemp + " [mat] ×" + Spacer(4 - hikaku.GetByteCount(numlist[i].ToString())) + numlist[i].ToString() + Environment.NewLine;    // ブループリントの個数
                            // The team total is each blueprint's cost times its count, e.g. cost
                            // 50 with count 3 adds 150.
                            costSum = costSum + (costlist[i] * numlist[i]);     //チームの総コストを計算
                            numSum = numSum + numlist[i];                       //チーム内のブループリントの数を計算
                        }

                        //チーム内総コストとブループリント総数を追加
                        textTemp = textTemp + "総コスト：" + costSum.ToString() + Spacer(43 - hikaku.GetByteCount(costSum.ToString()))
                            + "  総計：" + Spacer(4 - hikaku.GetByteCount(numSum.ToString()))
                            + numSum.ToString() + Environment.NewLine;

                        //対称チームの材料残量が登録されているなら材料残量を結果に追加
                        if (mattemp != -1)
                        {
                            // The difference is the material value minus this team's total, so a
                            // negative result means the team costs more than the value allows.
                            textTemp = textTemp + "対称マテリアルと総コストの差：" + (mattemp - costSum).ToString() + Environment.NewLine;
                        }
                    }
                    //値を追加
                    textTemp = textTemp + Environment.NewLine + row.Replace("チーム名：", "チーム：") + Environment.NewLine;

                    //データ格納用変数を初期化
                    bplist.Clear();
                    // The lists are cleared only after the old team is written, so the new team
                    // starts empty.
                    numlist.Clear();
                    costlist.Clear();
                }
                else if (row.IndexOf("角度：") != -1)
                {
                    //数量指定を分割し、除く
                    int numTemp = 1;
                    string[] rowtemp;                           //テキスト分割結果格納用
                    // A trailing "<n>" sets the count, so "... 角度：90 <3>" counts as 3. Without it
                    // the count is 1. If the text between the brackets is not an integer, an error
                    // is shown and the row counts as 0.
                    if (row.IndexOf("<") != -1)
                    {
                        //数量指定を分割し、除く＆値を格納
                        rowtemp = row.Split('<');
                        // Only the text after the first '<' is parsed, with any '>' removed, so
                        // "<3>" gives 3.
                        if (!int.TryParse(rowtemp[1].Replace(">", ""), out numTemp))
                        {
                            MessageBox.Show("ブループリントの個数には整数を指定してください。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }

                        //角度情報とそれまでのデータを分割
                        rowtemp = rowtemp[0].Split(new[] { "角度：" }, StringSplitOptions.None);
                    }
                    else
                    {
                        //角度情報とそれまでのデータを分割
                        rowtemp = row.Split(new[] { "角度：" }, StringSplitOptions.None);
                    }

                    //ブループリントのパスを取ったのち、すでに登録されているかで分岐
                    string bptemp = rowtemp[0].Trim();
                    // The blueprint path, trimmed of spaces, is the key that merges repeated rows
                    // of the same blueprint.
                    if (!bplist.Contains(bptemp))
                    {
                        bplist.Add(bptemp); //リストにブループリント情報を格納
                        numlist.Add(numTemp); //ブループリントの数をリストに格納
                        // The cost is read once, when a blueprint first appears, and the same
                        // per-unit cost is used for every later row with that path.
                        costlist.Add(mainInstance.blueprintCostReader(bptemp)); //上のBPのコスト計算、格納

                    }
                    else
                    {
                        // A repeated blueprint only adds to its count, e.g. rows with <2> and no
                        // count give 3.
                        numlist[bplist.IndexOf(bptemp)] = numlist[bplist.IndexOf(bptemp)] + numTemp;  //すでに登録されているブループリントならばブループリントの数を結合
                    }
                }
                else if (row.IndexOf("チーム当たりのマテリアル：") != -1)
                {
                    //対称チーム使用マテリアル数を格納
                    if (!float.TryParse(row.Replace("チーム当たりのマテリアル：", "").Replace(" ", ""), out mattemp))
                    {
                        MessageBox.Show("チーム当たりのマテリアルには数字を指定してください。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // A failed parse leaves 0 in mattemp, so it is set back to -1 to mean no
                        // value rather than a value of 0.
                        mattemp = -1;
                    }
                }
            }

            //前述のアルゴリズムだとラストにデータを入れられない（breakしようとしてデータ処理が間に合わずに「なんかでたんー」になるよー）のでもう一回
            {
                //チームに一個以上ブループリントがいるならデータを返す
                if (bplist.Count() != 0)
                {
                    //結果格納用
                    float costSum = 0;
                    // This block repeats the flush done at a team-name row, because the last team
                    // has no following team-name row to trigger it.
                    float numSum = 0;
                    string costTemp;

                    //分析結果を結合
                    for (int i = 0; i < bplist.Count(); i++)
                    {
                        //ブループリント名
                        string name = mainInstance.BPGetName(bplist[i]);

                        //ブループリントコスト
                        if (costlist[i] != 0)
                        {
                            costTemp = Math.Floor(costlist[i]).ToString();
                        }
                        else
                        {
                            costTemp = "--";
                        }

                        //結果を追加
                        textTemp = textTemp
                            + "  " + name + Spacer(50 - hikaku.GetByteCount(costTemp + name))        //ブループリント名
                            + costTemp + " [mat] ×" + Spacer(4 - hikaku.GetByteCount(numlist[i].ToString())) + numlist[i].ToString() + Environment.NewLine;    // ブループリントの個数
                        // The same cost-times-count total as in the loop, applied to the last
                        // team.
                        costSum = costSum + (costlist[i] * numlist[i]);     //チームの総コストを計算
                        numSum = numSum + numlist[i];                       //チーム内のブループリントの数を計算
                    }

                    //チーム内総コストとブループリント総数を追加
                    textTemp = textTemp + "総コスト：" + costSum.ToString() + Spacer(43 - hikaku.GetByteCount(costSum.ToString()))
                        + "  総計：" + Spacer(4 - hikaku.GetByteCount(numSum.ToString()))
                        + numSum.ToString() + Environment.NewLine;

                    //対称チームの材料残量が登録されているなら材料残量を結果に追加
                    if (mattemp != -1)
                    {
                        textTemp = textTemp + "対称マテリアルと総コストの差：" + (mattemp - costSum).ToString() + Environment.NewLine;
                    }
                }

                //結果をテキストボックスに格納
                Data.Text = textTemp;
            }
        }

        //フォームサイズが変更されたとき
        private void Analyzed_Resize(object sender, EventArgs e)
        {
            // Each resize refits the text box to the new form size.
            FitSize();
        }

        //string結合スペーサー
        private string Spacer(int num)
        {
            string returntemp = "";
            // Returns num spaces; zero or a negative num, as when a name is already wider than its
            // column, gives an empty string, so long names push later columns right instead of
            // failing.
            for (int i = 0; i < num; i++)
            {
                returntemp = returntemp + " ";
            }
            return returntemp;
        }
    }
}
