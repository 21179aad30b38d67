/*
 * Tests the analysis window end to end. Each test writes blueprint JSON into its own temporary
 * folder, types rows into a fresh Main form, shows an Analyzed window for it and checks the text
 * of its Data box. Any window titled Error is closed and recorded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CustomBattleEditer.Tests
{
    public class AnalyzedTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own random folder,
        /// which Dispose deletes with its contents.
        /// </summary>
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

        //分析中にエラーボックスが出たか
        static bool errorShown;

        //メインフォームに行を入れ、分析ウィンドウを表示してその結果を返す（エラーボックスは閉じる）
        static string Analyze(params string[] rows)
        {
            // The flag is static, so it is cleared before each analysis.
            errorShown = false;
            using (Main main = new Main())
            using (Analyzed analyzed = new Analyzed(main))
            using (Timer closer = new Timer { Interval = 100 })
            {
                // Every 100 ms on the UI thread, a tick finds an open form titled Error, notes it
                // and closes it, so an error window cannot hold up the test.
                closer.Tick += (sender, e) =>
                {
                    Form error = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Error");
                    errorShown |= error != null;
                    error?.Close();
                };
                closer.Start();
                // The rows go in before Show, one per line, so the window sees them as TeamData.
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
            // The expected padding puts each cost in the same column if each kanji counts as two
            // cells: 4+44+2 = 50 for 砲台 and 4+43+3 = 50 for Wall. The gun's 12.5 shows as 12, but
            // the total keeps 12.5×3 + 100 = 137.5, leaving a gap of 500 − 137.5 = 362.5.
            Assert.Equal("  砲台" + new string(' ', 44) + "12 [mat] ×   3", lines[2]);
            Assert.Equal("  Wall" + new string(' ', 43) + "100 [mat] ×   1", lines[3]);
            Assert.Equal("総コスト：137.5" + new string(' ', 38) + "  総計：   4", lines[4]);
            Assert.Equal("対称マテリアルと総コストの差：362.5", lines[5]);
            Assert.Equal("チーム：青", lines[7]);
            Assert.Equal("  Wall" + new string(' ', 43) + "100 [mat] ×   2", lines[8]);
            Assert.Equal("総コスト：200" + new string(' ', 40) + "  総計：   2", lines[9]);
        }

        [Fact]
        public void RepeatedPathIsOneLineWhoseCountAddsUp()
        {
            string gun = Blueprint("gun.blueprint", "{\"Name\":\"砲台\",\"SavedMaterialCost\":10}");

            // All four rows share one path, so they merge into one line with count 2+1+3 = 6 and
            // cost 60. The row with no count adds 1, and <x> raises the error box and adds
            // nothing.
            string text = Analyze("チーム名：赤", gun + " 角度：0 <2>", gun + " 角度：90", gun + " 角度：180 <3>", gun + " 角度：270 <x>");

            Assert.Single(text.Split(new[] { Environment.NewLine }, StringSplitOptions.None), line => line.Contains("砲台"));
            Assert.Contains("10 [mat] ×   6", text);
            Assert.Contains("総コスト：60 ", text);
            Assert.Contains("総計：   6", text);
            Assert.True(errorShown);
        }

        [Fact]
        public void ZeroCostShowsDashesAndAddsNothing()
        {
            string free = Blueprint("free.blueprint", "{\"Name\":\"Free\"}");
            string wall = Blueprint("wall.blueprint", "{\"Name\":\"Wall\",\"SavedMaterialCost\":100}");

            string text = Analyze("チーム名：赤", free + " 角度：0 <2>", wall + " 角度：0");

            // A file with no SavedMaterialCost reads as 0. It shows as -- and the total is the
            // wall's 100 alone.
            Assert.Contains("  Free" + new string(' ', 44) + "-- [mat] ×   2", text);
            Assert.Contains("総コスト：100 ", text);
        }

        [Fact]
        public void MaterialPerTeamGivesGapUntilReplaced()
        {
            string wall = Blueprint("wall.blueprint", "{\"Name\":\"Wall\",\"SavedMaterialCost\":100}");

            // Red has no gap. Blue's material line comes after its wall but still gives 500 − 100
            // = 400. Green's own 150 gives 50.
            string[] teams = Analyze(
                "チーム名：赤", wall + " 角度：0",
                "チーム名：青", wall + " 角度：0", "チーム当たりのマテリアル：500",
                "チーム名：緑", wall + " 角度：0", "チーム当たりのマテリアル：150").Split(new[] { "チーム：" }, StringSplitOptions.None);

            Assert.DoesNotContain("差：", teams[1]);
            Assert.Contains("差：400", teams[2]);
            Assert.Contains("差：50", teams[3]);
        }

        [Fact]
        public void DataBoxFollowsWindowSize()
        {
            using (Main main = new Main())
            using (Analyzed analyzed = new Analyzed(main))
            {
                analyzed.Show();
                analyzed.Size = new Size(600, 400);

                // The Data box is expected to sit at the origin, 18 pixels narrower and 46 shorter
                // than the window.
                Assert.Equal(new Rectangle(0, 0, 600 - 18, 400 - 46), analyzed.Controls["Data"].Bounds);
            }
        }
    }
}
