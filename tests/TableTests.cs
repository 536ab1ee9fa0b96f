/*
 * Tests reading a raw 4096-byte item table into ItemPTVM. Most tests set a few known bytes at one
 * part's offsets, load the table, and check the values, totals and ranks that part's view model
 * exposes, and often that GetData writes the bytes back unchanged. Two tests check that the open
 * attribute tab and the chosen technique carry over to another ItemPTVM built on the same parent.
 */
using System.Runtime.CompilerServices;
using ItemPT_Editor.Data;
using ItemPT_Editor.ViewModel;
using Xunit;

namespace ItemPT_Editor.Tests {
    public class TableTests {
        // Offsets of each part's block in a table, as ItemPTVM.SetData cuts it.
        const int Weapons = 0, Grind = 36, Attributes = 72, Specials = 438, Armor = 458, Tools = 478, Techs = 1038, Enemies = 1608, Boxes = 2208;

        /// <summary>
        /// Creates the parent without running any constructor, so the tests need none of its setup.
        /// </summary>
        static ViewModel.ViewModel NewParent() {
            return (ViewModel.ViewModel)RuntimeHelpers.GetUninitializedObject(typeof(ViewModel.ViewModel));
        }

        /// <summary>
        /// A fresh parent is made unless one is passed; the sharing tests pass one so that two view
        /// models see the same parent.
        /// </summary>
        static ItemPTVM Load(byte[] table, int episode = 0, ViewModel.ViewModel parent = null) {
            var pt = new ItemPTVM(parent ?? NewParent(), episode, 0, 0);
            pt.SetData(table);
            return pt;
        }

        /// <summary>
        /// Writes the low 16 bits high byte first, as the big-endian fields read below expect;
        /// 40000 becomes 0x9C, 0x40.
        /// </summary>
        static void PutBigEndian(byte[] table, int at, int value) {
            table[at] = (byte)(value >> 8);
            table[at + 1] = (byte)value;
        }

        [Fact]
        public void OpenAndSaveKeepEveryByteOfATable() {
            byte[] table = new byte[4096];
            // (i * 7 + 3) mod 256 makes neighbouring bytes differ, so a shifted or dropped byte
            // anywhere fails the comparison.
            for (int i = 0; i < table.Length; i++) table[i] = (byte)(i * 7 + 3);

            Assert.Equal(table, Load(table).GetData());
        }

        [Fact]
        public void NamesFollowTheEpisode() {
            // Episode indexes 2 and 3 reuse the episode 1 and 2 area names.
            string[][] areas = { GameData.AreasEP1, GameData.AreasEP2, GameData.AreasEP1, GameData.AreasEP2, GameData.AreasEP4 };
            for (int episode = 0; episode < 5; episode++) {
                Assert.Equal(areas[episode], new ItemPTVM(NewParent(), episode, 0, 0).ToolVM.Area);
            }

            var ep1 = new ItemPTVM(NewParent(), 0, 0, 0).EnemyVM.EnemyList;
            var ep4 = new ItemPTVM(NewParent(), 4, 0, 0).EnemyVM.EnemyList;
            Assert.Equal(GameData.monsters[1], ep1[1].Name);
            Assert.Equal(GameData.monstersEP4[1], ep4[1].Name);
            // Enemy slots past the end of an episode's name array show N/A.
            Assert.Equal("N/A", ep1[GameData.monsters.Length].Name);
            Assert.Equal("N/A", ep4[GameData.monstersEP4.Length].Name);
        }

        [Fact]
        public void WeaponsReadRatesAndComputeRanks() {
            byte[] table = new byte[4096];
            // Weapon 0: rate 10, MinRank 2, Reserved 3.
            table[Weapons + 0] = 10; table[Weapons + 12] = 2; table[Weapons + 24] = 3;
            // Weapon 1: rate 20, MinRank -2, Reserved 3.
            table[Weapons + 1] = 20; table[Weapons + 13] = 0xFE; table[Weapons + 25] = 3;
            // Weapon 2: rate 0. Weapon 3: rate 1, MinRank 4, Reserved 0.
            table[Weapons + 14] = 5;
            table[Weapons + 3] = 1; table[Weapons + 15] = 4;
            var pt = Load(table);
            var weapons = pt.WeaponVM.Weapons;

            // 10 + 20 + 0 + 1 = 31.
            Assert.Equal(31, pt.WeaponVM.Rate);
            // With Reserved 3, the ranks step up by one every three areas from MinRank 2, reaching
            // 5 in the tenth.
            Assert.Equal(new[] { 2, 2, 2, 3, 3, 3, 4, 4, 4, 5 }, weapons[0].Ranks);
            Assert.Equal(-2, weapons[1].MinRank);
            Assert.Equal(new[] { -1, -1, 0, 0, 0, 1, 1, 1, 2, 2 }, weapons[1].Ranks);
            // Rate 0 gives -1 in every area even though MinRank is 5.
            Assert.All(weapons[2].Ranks, r => Assert.Equal(-1, r));
            Assert.All(weapons[3].Ranks, r => Assert.Equal(4, r));
            // The raw 0xFE is written back, not a sign-extended value.
            Assert.Equal(0xFE, pt.GetData()[Weapons + 13]);
        }

        [Fact]
        public void GrindReadsTiersAndKeepsTheirTotals() {
            byte[] table = new byte[4096];
            // Each grind row holds one byte per tier at Grind + row * 4 + tier.
            table[Grind + 0 * 4 + 0] = 1;
            table[Grind + 2 * 4 + 1] = 5;
            table[Grind + 3 * 4 + 1] = 6;
            table[Grind + 4 * 4 + 2] = 9;
            table[Grind + 8 * 4 + 3] = 7;
            var grind = Load(table).GrindVM;

            Assert.Equal(7, grind.GrindList[8].Tier3);
            Assert.Equal(new[] { 1, 11, 9, 7 }, new[] { grind.Total[0], grind.Total[1], grind.Total[2], grind.Total[3] });
            // Row 1 was 0, so the tier 1 total becomes 11 + 100 = 111.
            grind.GrindList[1].Tier1 = 100;
            Assert.Equal(111, grind.Total[1]);
        }

        [Fact]
        public void AttributesReadPatternsAndShareTheOpenTab() {
            byte[] table = new byte[4096];
            // Percent patterns are 12-byte rows of six big-endian values; PPTotal[3] should add
            // rows 1 and 22 to give 0x0105.
            PutBigEndian(table, Attributes + 1 * 12 + 3 * 2, 0x0102);
            PutBigEndian(table, Attributes + 22 * 12 + 3 * 2, 0x0003);
            PutBigEndian(table, Attributes + 0 * 12 + 0 * 2, 0x0010);
            // Area patterns start at 0x114, with P1, P2 and P3 ten bytes apart and the area as the
            // byte within each block.
            table[Attributes + 0x114 + 4] = 11;
            table[Attributes + 0x114 + 10 + 4] = 12;
            table[Attributes + 0x114 + 20 + 4] = 13;
            // Attachment columns start at 0x132, ten bytes apart, with the row as the byte within
            // each; 100 through 105 sum to 615.
            for (int k = 0; k < 6; k++) table[Attributes + 0x132 + k * 10 + 2] = (byte)(100 + k);
            var parent = NewParent();
            var attribute = Load(table, 0, parent).AttributeVM;

            Assert.Equal(0x0102, attribute.PercentPattern[1].Pattern3);
            Assert.Equal(0x0105, attribute.PPTotal[3]);
            Assert.Equal(0x0010, attribute.PPTotal[0]);
            Assert.Equal(new byte[] { 11, 12, 13 }, new[] { attribute.AreaPattern[4].P1, attribute.AreaPattern[4].P2, attribute.AreaPattern[4].P3 });
            var row = attribute.Attachment[2];
            Assert.Equal(new byte[] { 100, 101, 102, 103, 104, 105 }, new[] { row.None, row.Native, row.ABeast, row.Machine, row.Dark, row.Hit });
            Assert.Equal(615, row.Total);

            // The tab is set on one view model and read from a new one with a different episode on
            // the same parent.
            attribute.SelectedTab = 2;
            Assert.Equal(2, new ItemPTVM(parent, 1, 2, 3).AttributeVM.SelectedTab);
        }

        [Fact]
        public void SpecialsReadRankAndRatePerArea() {
            byte[] table = new byte[4096];
            // Each area's MinRank is at Specials + area and its Rate ten bytes further on.
            table[Specials + 3] = 7;
            table[Specials + 10 + 3] = 9;
            var special = Load(table).SpecialVM.Areas[3];

            Assert.Equal(7, special.MinRank);
            Assert.Equal(9, special.Rate);
        }

        [Fact]
        public void ArmorSumsRanksAndSlotsAndKeepsTheArmorSet() {
            byte[] table = new byte[4096];
            for (int i = 0; i < 5; i++) {
                // Five rank weights of 200 total 1000; slot weights 1 to 5 total 15.
                table[Armor + i] = 200;
                table[Armor + 5 + i] = (byte)(i + 1);
            }
            table[Armor + 10 + 9] = 33;
            // ArmorSet sits at absolute offset 2392, and setting it must show up in GetData.
            table[2392] = 0x42;
            var pt = Load(table);
            var armor = pt.ArmorVM;

            Assert.Equal(1000, armor.TotalRank);
            Assert.Equal(15, armor.TotalSlot);
            Assert.Equal(33, armor.Unit[9]);
            Assert.Equal(0x42, armor.ArmorSet);
            armor.ArmorSet = 7;
            Assert.Equal(7, pt.GetData()[2392]);
        }

        [Fact]
        public void ToolsReadBigEndianWeightsAndSumEachAreaWithoutWrapping() {
            byte[] table = new byte[4096];
            // Tool rows hold ten big-endian area weights in 20 bytes; 40000 + 40000 = 80000 does
            // not fit in 16 bits, so Total must not wrap.
            PutBigEndian(table, Tools + 3 * 20 + 5 * 2, 40000);
            PutBigEndian(table, Tools + 4 * 20 + 5 * 2, 40000);
            var tool = Load(table).ToolVM;

            Assert.Equal(40000, tool.ToolList[3].Area05);
            Assert.Equal(80000, tool.Total[5]);
            Assert.Equal(0, tool.Total[4]);
        }

        [Fact]
        public void TechsShowLevelsFromOneAndShareTheChosenTechnique() {
            byte[] table = new byte[4096];
            // Frequency is at Techs + tech * 10 + area; min and max level pairs start at Techs +
            // 190, 20 bytes per tech.
            table[Techs + 2 * 10 + 6] = 50;
            table[Techs + 190 + 2 * 20 + 6 * 2] = 4;
            table[Techs + 190 + 2 * 20 + 6 * 2 + 1] = 9;
            var parent = NewParent();
            var pt = Load(table, 0, parent);
            var cell = pt.TechVM.TechList[2].TechAreaList[6];

            Assert.Equal(50, cell.Frequency);
            // Stored levels 4 and 9 are shown plus one, while GetData keeps the stored 4.
            Assert.Equal(5, cell.Min);
            Assert.Equal(10, cell.Max);
            Assert.Equal(4, pt.GetData()[Techs + 190 + 2 * 20 + 6 * 2]);

            pt.TechVM.CurrentTechIndex = 2;
            Assert.Same(pt.TechVM.TechList[2], pt.TechVM.CurrentTech);
            // A second view model on the same parent calls SelectedTech and is expected to pick
            // tech 2 as well.
            var other = new ItemPTVM(parent, 1, 0, 0).TechVM;
            other.SelectedTech();
            Assert.Same(other.TechList[2], other.CurrentTech);
        }

        [Fact]
        public void EnemiesReadRateMesetaAndSignedDrop() {
            byte[] table = new byte[4096];
            // Rate is at Enemies + enemy, big-endian meseta min and max pairs start at +100 with
            // four bytes per enemy, and drops start at +500.
            table[Enemies + 5] = 17;
            PutBigEndian(table, Enemies + 100 + 5 * 4, 0x0120);
            PutBigEndian(table, Enemies + 100 + 5 * 4 + 2, 0x0340);
            table[Enemies + 500 + 5] = 0xFF;
            var pt = Load(table);
            var enemy = pt.EnemyVM.EnemyList[5];

            Assert.Equal(17, enemy.DAR);
            Assert.Equal(0x0120, enemy.MinMeseta);
            Assert.Equal(0x0340, enemy.MaxMeseta);
            // Drop is signed: 0xFF reads as -1 and is written back as 0xFF.
            Assert.Equal(-1, enemy.Drop);
            Assert.Equal(0xFF, pt.GetData()[Enemies + 500 + 5]);
        }

        [Fact]
        public void BoxesReadMesetaAndSumTheirWeights() {
            byte[] table = new byte[4096];
            // Meseta pairs take four bytes per box; the seven weights start at +40, ten bytes
            // apart, indexed by box, and sum to 1421 here.
            PutBigEndian(table, Boxes + 7 * 4, 0x0150);
            PutBigEndian(table, Boxes + 7 * 4 + 2, 0x0900);
            for (int k = 0; k < 7; k++) table[Boxes + 40 + k * 10 + 7] = (byte)(200 + k);
            var box = Load(table).BoxVM.BoxList[7];

            Assert.Equal(0x0150, box.MinMeseta);
            Assert.Equal(0x0900, box.MaxMeseta);
            Assert.Equal(new byte[] { 200, 201, 202, 203, 204, 205, 206 }, new[] { box.Weapon, box.Frame, box.Shield, box.Unit, box.Tool, box.Meseta, box.Nothing });
            Assert.Equal(1421, box.Total);
        }
    }
}
