using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CustomBattleEditer.Tests
{
    public class AnalyzedTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public AnalyzedTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        //ブループリントファイルを書き出してパスを返す
        string Blueprint(string file, string json)
        {
            string path = Path.Combine(folder, file);
            File.WriteAllText(path, json);
            return path;
        }

        //メインフォームに行を入れ、分析ウィンドウを表示してその結果を返す
        static string Analyze(params string[] rows)
        {
            using (Main main = new Main())
            using (Analyzed analyzed = new Analyzed(main))
            {
                main.Controls["TeamText"].Text = string.Join(Environment.NewLine, rows);
                analyzed.Show();
                return analyzed.Controls["Data"].Text;
            }
        }

        [Fact]
        public void TeamsShowNamesCostsCountsTotalsAndGap()
        {
            string gun = Blueprint("gun.blueprint", "{\"Name\":\"砲台\",\"SavedMaterialCost\":12.5}");
            string wall = Blueprint("wall.blueprint", "{\"Name\":\"Wall\",\"SavedMaterialCost\":100}");

            string[] lines = Analyze(
                "チーム名：赤",
                gun + " 角度：0 <3>",
                wall + " 角度：90",
                "チーム当たりのマテリアル：500",
                "チーム名：青",
                wall + " 角度：0 <2>").Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Equal("チーム：赤", lines[1]);
            Assert.Equal("  砲台" + new string(' ', 44) + "12 [mat] ×   3", lines[2]);
            Assert.Equal("  Wall" + new string(' ', 43) + "100 [mat] ×   1", lines[3]);
            Assert.Equal("総コスト：137.5" + new string(' ', 38) + "  総計：   4", lines[4]);
            Assert.Equal("対称マテリアルと総コストの差：362.5", lines[5]);
            Assert.Equal("チーム：青", lines[7]);
            Assert.Equal("  Wall" + new string(' ', 43) + "100 [mat] ×   2", lines[8]);
            Assert.Equal("総コスト：200" + new string(' ', 40) + "  総計：   2", lines[9]);
        }
    }
}
