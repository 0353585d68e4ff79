/*
 * Exercises the rule classes through their public calls: star grade and award rules read from the
 * config files under AppData, the ordered award list of a PhotoEntry, CategoryList lookups, the
 * error dialogs HonoursOverview shows for a partly scored panel, and a save-to-log and reload
 * round trip of PhotoEntries. One test rewrites three shipped star files and writes them back in a
 * finally block, so later tests see the shipped contents again. The honours test relies on the
 * form prepared by StartForm and collects dialog text through WithDialogs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Appreciative.Tests
{
    /// <summary>
    /// The rules the features rest on: star grades and award rules, awards of an entry, categories,
    /// the honours calculations and the score log.
    /// </summary>
    public class RuleTests : AppTest
    {
        [Fact]
        public void SlidingScaleAwardIsTheFirstRuleOfTheGradeThatMatchesWithInclusiveBounds()
        {
            // With the shipped sliding scale, grade 2 gives GOLD at 13 but SILVER at 12, and
            // ACCEPT at 7 but REJECT at 6, so the boundary values count as inside their rule; an
            // unknown grade such as 9 gives an empty string.
            StarGrading stars = new StarGrading(0, null);
            Assert.Equal("GOLD", stars.GetSlidingScaleAward("2", 15));
            Assert.Equal("GOLD", stars.GetSlidingScaleAward("2", 13));
            Assert.Equal("SILVER", stars.GetSlidingScaleAward("2", 12));
            Assert.Equal("ACCEPT", stars.GetSlidingScaleAward("2", 7));
            Assert.Equal("REJECT", stars.GetSlidingScaleAward("2", 6));
            Assert.Equal("BRONZE", stars.GetSlidingScaleAward("3", 10));
            Assert.Equal("", stars.GetSlidingScaleAward("9", 10));
        }

        [Fact]
        public void StarFilesAreParsedLineByLine()
        {
            string config = Path.Combine(AppData, "config");
            string[] names = { "stars.sce", "starscale.sce", "slidingscale.sce" };
            Dictionary<string, string> shipped = names.ToDictionary(n => n, n => File.ReadAllText(Path.Combine(config, n)));
            try
            {
                // The line without commas is expected to be dropped, leaving three grades A, B and
                // C in file order; the asserts below show A reported as senior, B with its
                // lowercase t as junior and C with uppercase T as senior.
                File.WriteAllText(Path.Combine(config, "stars.sce"), "A,Alpha\nB,Beta,t\nnot a grade\nC,Gamma,T\n");
                // A star point score of exactly 3 maps to SILVER while 4 maps to nothing, and
                // GetCreditCount is expected to be 5 with these two lines.
                File.WriteAllText(Path.Combine(config, "starscale.sce"), "GOLD,5\nSILVER,3\n");
                // Grade A gives LOW for 4 and EXACT for 5 but nothing for 6, so the bound in <4
                // counts as inside the rule; the X rule never applies to A.
                File.WriteAllText(Path.Combine(config, "slidingscale.sce"), "A,LOW,<4\nA,EXACT,=5\nX,NONE,>1\n");

                StarGrading points = new StarGrading(1, null);
                Assert.Equal(3, points.Count());
                Assert.Equal(new[] { "A", "B", "C" }, Enumerable.Range(0, 3).Select(points.GetStarCode));
                Assert.True(points.IsSenior(0));
                Assert.True(points.IsJunior(1));
                Assert.True(points.GetSenior("C"));
                // An unknown code counts as senior but not as junior.
                Assert.True(points.GetSenior("unknown"));
                Assert.False(points.GetJunior("unknown"));
                Assert.Equal("Beta", points.GetDescription("B"));
                // Index 3 is one past the last grade and yields an empty description.
                Assert.Equal("", points.GetDescription(3));
                Assert.Equal("SILVER", points.GetStarPointAward("B", 3));
                Assert.Equal("", points.GetStarPointAward("B", 4));
                Assert.Equal(5, points.GetCreditCount());

                StarGrading sliding = new StarGrading(0, null);
                Assert.Equal("LOW", sliding.GetSlidingScaleAward("A", 4));
                Assert.Equal("EXACT", sliding.GetSlidingScaleAward("A", 5));
                Assert.Equal("", sliding.GetSlidingScaleAward("A", 6));

                // Without stars.sce the constructor fails with FileNotFoundException.
                File.Delete(Path.Combine(config, "stars.sce"));
                Assert.Throws<FileNotFoundException>(() => new StarGrading(0, null));
            }
            finally
            {
                // Restoring from the text read before the try puts the shipped files back even
                // when an assert fails.
                foreach (string name in names)
                {
                    File.WriteAllText(Path.Combine(config, name), shipped[name]);
                }
            }
        }

        [Fact]
        public void EntryAwardsKeepTheirOrderAndRemoveTakesOnlyTheFirst()
        {
            PhotoEntry entry = new PhotoEntry();
            Assert.Equal("", entry.GetAllAwards());
            entry.AddAward("GOLD", "Gold");
            entry.AddAward("HM", "Honourable Mention");
            // Duplicate codes are kept, and GetAllAwards joins the codes with ~ in the order they
            // were added.
            entry.AddAward("GOLD", "Gold");
            Assert.Equal("GOLD~HM~GOLD", entry.GetAllAwards());
            Assert.True(entry.HasAwardDescription("Honourable Mention"));
            // An index past the end returns null rather than throwing.
            Assert.Null(entry.GetAward(3));

            // Only the first matching GOLD goes, so a second call is needed to clear both.
            entry.RemoveAward("GOLD");
            Assert.Equal("HM~GOLD", entry.GetAllAwards());
            entry.RemoveAward("GOLD");
            Assert.False(entry.HasAward("GOLD"));
            // GetAward returns a two-item list of the code and then its description.
            Assert.Equal(new List<string> { "HM", "Honourable Mention" }, entry.GetAward(0));
        }

        [Fact]
        public void CategoryListKeepsTheFirstDescriptionOfACode()
        {
            CategoryList list = new CategoryList();
            list.Add("OPN", "Open");
            // Adding an existing code returns a category with the new description, yet the stored
            // entry keeps Open and the key order does not change.
            Assert.Equal("Open again", list.Add("OPN", "Open again").Description);
            list.Add("NAT", "Nature");
            Assert.Equal(new List<string> { "OPN", "NAT" }, list.GetKeys());
            Assert.Equal("Open", list.GetValue("OPN").ToString());
            Assert.Throws<KeyNotFoundException>(() => list.GetValue("MONO"));
            list.Clear();
            Assert.Empty(list.GetKeys());
        }

        [Fact]
        public void HonoursOverviewReportsAPanelThatIsNotFullyScored()
        {
            StartForm();
            // Blanking the second score of entry 7 and removing CREDIT from entry 8 leaves the
            // panel partly scored; each of the three calculations then reports its own error in
            // the order asserted, while the grid still gets 4 rows.
            form.filteredList[7].Scores[1] = "";
            form.filteredList[8].RemoveAward("CREDIT");
            form.listBoxPhotos.SelectedIndex = 5;
            HonoursOverview overview = new HonoursOverview();
            List<string> shown = WithDialogs(() => overview.SetupScreen(form));
            Assert.Equal(new[]
            {
                "Error calculating Percentage. Not all photos were scored correctly",
                "Error calculating Credits. Not all photos were scored correctly",
                "Error calculating Scores per Judges. Not all photos were scored correctly",
            }, shown);
            Assert.Equal(4, Find<DataGridView>(overview, "dataGridViewHonoursOverview").Rows.Count);
        }

        [Fact]
        public void ScoreLogOpensAgainAsTheEntries()
        {
            string entries = Path.Combine(Folder, "entries.txt");
            AwardList awards = new AwardList();
            awards.Load(Path.Combine(AppData, "config", "awards.sce"));
            PhotoEntries loaded = new PhotoEntries();
            loaded.Load(entries, awards);
            // The double space checks that the log keeps inner whitespace of a comment.
            loaded[0].Comments = "sharp  bright";
            loaded[0].AddAward("GOLD", "Gold");
            loaded[0].AddAward("HM", "HM");
            loaded[0].Scores.AddRange(new[] { "4", "5" });
            string log = Path.Combine(Folder, "entries.log");
            loaded.SaveToLog(log);

            PhotoEntries again = new PhotoEntries();
            again.Load(log, awards);
            Assert.Equal(10, again.Count);
            Assert.Equal("sharp  bright", again[0].Comments);
            Assert.Equal("GOLD~HM", again[0].GetAllAwards());
            Assert.Equal("Gold", again[0].GetAward(0)[1]);
            Assert.Equal(new[] { "4", "5" }, again[0].Scores);
            // Entry 7 was not touched, so it keeps the scores it loaded from entries.txt.
            Assert.Equal(new[] { "1", "0", "1" }, again[7].Scores);
            // Every line after the first is expected to match entries.txt exactly.
            Assert.Equal(File.ReadAllLines(entries).Skip(1), File.ReadAllLines(log).Skip(1));
        }
    }
}
