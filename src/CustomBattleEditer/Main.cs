/*
 * Main is the window that holds the team rows typed into a multiline box and reads a blueprint's
 * name and saved material cost from its JSON file. Its button hands this form to a modal analysis
 * window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace CustomBattleEditer
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }

        //チームデータ（テキストボックスの各行）
        public string[] TeamData
        {
            get { return TeamText.Lines; }
        }

        //ブループリント名を取得
        public string BPGetName(string path)
        {
            return (string)JObject.Parse(File.ReadAllText(path))["Name"];
        }

        //ブループリントのマテリアルコストを取得（記載がなければ0）
        public float blueprintCostReader(string path)
        {
            // A missing SavedMaterialCost key gives null from the cast, and ?? turns that into 0.
            return (float?)JObject.Parse(File.ReadAllText(path))["SavedMaterialCost"] ?? 0;
        }

        //分析ボタン
        private void AnalyzeButton_Click(object sender, EventArgs e)
        {
            using (Analyzed analyzed = new Analyzed(this))
            {
                analyzed.ShowDialog(this);
            }
        }
    }
}
