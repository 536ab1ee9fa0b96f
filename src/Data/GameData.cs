/*
 * Holds the fixed layout of the ItemPT data and the names the editor shows: byte sizes and offsets
 * of each sub-table inside one table block, the accepted whole-file size, message text,
 * per-episode lists of integer codes, and name arrays for tools, weapons, techniques, episodes,
 * difficulties, section IDs, classes, areas and monsters. Everything is static, and the class is
 * abstract, so it cannot be instantiated and is only read as GameData.X. The offsets are derived
 * from the sizes, so changing one size shifts every later offset.
 */
using System;
using System.Collections.Generic;

namespace ItemPT_Editor.Data
{
	public abstract class GameData
	{
		// Size of ItemPT.prs Sub-Tables
		public const Int32 Size_ = 0;
		/// <summary>
		/// 0xCB000 equals Size_Header plus exactly 200 multiples of Size_ItemPT (0x3000 + 200 ×
		/// 0x1000); LoadFile compares the file length against it.
		/// </summary>
		public const Int32 Size_File = 0xCB000;
		public const Int32 Size_Header = 0x3000;
		public const Int32 Size_ItemPT = 0x1000;
		/// <summary>
		/// Sub-table sizes in bytes, in file order; their running sum gives the Off_ constants
		/// below and ends at 0x9E0 (Off_PT_Pad2 0x9D4 + 0x0C), inside the 0x1000 Size_ItemPT block.
		/// </summary>
		public const Int32 Size_PT_Weapon_Ratio = 0x0C;
		public const Int32 Size_PT_Weapon_MinRank = 0x0C;
		public const Int32 Size_PT_Weapon_Reserved = 0x0C;
		public const Int32 Size_PT_Power_Pattern = 0x24;
		/// <summary>
		/// 0x114 = 276 bytes: 23 rows of six 16-bit values (23 × 12), the layout AttributeVM.Set
		/// and Get use.
		/// </summary>
		public const Int32 Size_PT_Percent_Pattern = 0x114;
		/// <summary>
		/// 0x1E = 30 and 0x3C = 60: one byte per area for 3 and 6 columns of 10 areas, matching
		/// AttributeVM's loops.
		/// </summary>
		public const Int32 Size_PT_Area_Pattern = 0x1E;
		public const Int32 Size_PT_Percent_Attachment = 0x3C;
		public const Int32 Size_PT_Element_Ranking = 0x0A;
		public const Int32 Size_PT_Element_Probability = 0x0A;
		/// <summary>
		/// Armor ranking, slot ranking and unit level are 5 + 5 + 10 = 20 contiguous bytes (0x1CA
		/// to 0x1DD), the block ArmorVM.Set and Get handle.
		/// </summary>
		public const Int32 Size_PT_Armor_Ranking = 0x05;
		public const Int32 Size_PT_Slot_Ranking = 0x05;
		public const Int32 Size_PT_Unit_Level = 0x0A;
		public const Int32 Size_PT_Tool_Frequency = 0x230;
		public const Int32 Size_PT_Tech_Frequency = 0xBE;
		public const Int32 Size_PT_Tech_Levels = 0x17C;
		public const Int32 Size_PT_Enemy_DAR = 0x64;
		public const Int32 Size_PT_Enemy_Meseta = 0x190;
		public const Int32 Size_PT_Enemy_Drop = 0x64;
		public const Int32 Size_PT_Box_Meseta = 0x28;
		public const Int32 Size_PT_Box_Drop = 0x46;
		public const Int32 Size_PT_Pad1 = 0x02;
		public const Int32 Size_PT_Pointers = 0x48;
		public const Int32 Size_PT_Armor_Set = 0x04;
		public const Int32 Size_PT_Pointers2 = 0x08;
		public const Int32 Size_PT_Unknown = 0x6C;
		public const Int32 Size_PT_PointerTable = 0x4;
		public const Int32 Size_PT_Pad2 = 0x0C;
		// Offsets of ItemPT.prs Sub-Tables
		public const Int32 Off_ = 0;
		/// <summary>
		/// Each offset is the previous offset plus the previous Size_ value, e.g.
		/// Off_PT_Percent_Pattern 0x48 = 0x24 + 0x24 and Off_PT_Area_Pattern 0x15C = 0x48 + 0x114,
		/// so a size change must be carried into every later offset.
		/// </summary>
		public const Int32 Off_PT_Weapon_Ratio = 0x0;
		public const Int32 Off_PT_Weapon_MinRank = 0xC;
		public const Int32 Off_PT_Weapon_Reserved = 0x18;
		public const Int32 Off_PT_Power_Pattern = 0x24;
		public const Int32 Off_PT_Percent_Pattern = 0x48;
		public const Int32 Off_PT_Area_Pattern = 0x15C;
		public const Int32 Off_PT_Percent_Attachment = 0x17A;
		public const Int32 Off_PT_Element_Ranking = 0x1B6;
		public const Int32 Off_PT_Element_Probability = 0x1C0;
		public const Int32 Off_PT_Armor_Ranking = 0x1CA;
		public const Int32 Off_PT_Slot_Ranking = 0x1CF;
		public const Int32 Off_PT_Unit_Level = 0x1D4;
		public const Int32 Off_PT_Tool_Frequency = 0x1DE;
		public const Int32 Off_PT_Tech_Frequency = 0x40E;
		public const Int32 Off_PT_Tech_Levels = 0x4CC;
		public const Int32 Off_PT_Enemy_DAR = 0x648;
		public const Int32 Off_PT_Enemy_Meseta = 0x6AC;
		public const Int32 Off_PT_Enemy_Drop = 0x83C;
		public const Int32 Off_PT_Box_Meseta = 0x8A0;
		public const Int32 Off_PT_Box_Drop = 0x8C8;
		/// <summary>
		/// Off_PT_Pad1 at 0x90E = 0x8C8 + 0x46 takes 2 bytes, which puts Off_PT_Pointers at 0x910.
		/// </summary>
		public const Int32 Off_PT_Pad1 = 0x90E;
		public const Int32 Off_PT_Pointers = 0x910;
		public const Int32 Off_PT_Armor_Set = 0x958;
		public const Int32 Off_PT_Pointers2 = 0x95C;
		public const Int32 Off_PT_Unknown = 0x964;
		public const Int32 Off_PT_PointerTable = 0x9D0;
		public const Int32 Off_PT_Pad2 = 0x9D4;
		// Various constant strings
		public const String Title = "ItemPT Editor";
		public const String TitleSeparator = " - ";
		public const String NA = "N/A";
		// MessageBox
		public const String MBError = "Error";
		/// <summary>
		/// Format templates: {0} is the path, and in InvalidLength {0} and {1} take the actual and
		/// expected lengths.
		/// </summary>
		public const String UnableToReadFile = "Unable to read file: {0}";
		public const String InvalidLength = "Invalid file length.\nData length: {0}\nExpected data length: {1}";

		/// <summary>
		/// Integer code lists per episode; each starts with 0, and the Episode 4 list holds nothing
		/// else. They are mutable static lists, so a change made at runtime is seen by every
		/// reader.
		/// </summary>
		public static List<Int32> RT_Filter_EP1 = new List<Int32> // Episode 1
		{ 00,
			0x20, 0x21,
			0x30, 0x31, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3A, // Materials
			0x3B, 0x3C, 0x3D, 0x3E, 0x3F, 0x40, 0x41, 0x42, 0x43, 0x44, // Mags
			0x45, 0x46, 0x47, 0x48, 0x49, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, // Mags
			0x4F, 0x50, 0x51, 0x52, 0x53, 0x54, 0x55, 0x56, 0x57 // Weapon Boxs
		};
		public static List<Int32> RT_Filter_EP2 = new List<Int32> // Episode 2
		{ 00,
			0x06, 0x09, 0x0A, 0x0B,
			0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, // Weapon Skins
			0x1A, 0x1B, 0x1C, 0x1D, // Mechs
			0x20, 0x21, 0x22, 0x23, 0x24, // Mechs
			0x26, 0x27, 0x28, // Mechs
			0x2C, 0x2D, 0x2E, 0x2F, 0x30, 0x31, // Materials
			0x43, 0x4A, 0x4B, 0x55, 0x56, 0x57 // Weapon Boxs
		};
		public static List<Int32> RT_Filter_EP4 = new List<Int32> // Episode 4
		{ 00 };

		/// <summary>
		/// 28 names; readonly stops the array from being replaced but not its elements from being
		/// changed.
		/// </summary>
		public static readonly String[] ToolRemap = new String[]
		{
			"Monomate"			, "Dimate"			, "Trimate"			, "Monofluid"		, "Difluid"			, "Trifluid"		, "Antidote"	  , "Antiparalysis"	,
			"Sol Atomizer"		, "Moon Atomizer"	, "Star Atomizer"	, "Telepipe"		, "Trap Vision"		, "Monogrinder"		, "Digrinder"	  , "Trigrinder"    ,
			"Power Material"	, "Mind Material"	, "Evade Material"	, "HP Material"		, "TP Material"		, "Defense Material", "Hit Material"  , "Luck Material"	,
			"Scape Doll"		, "Technique Disk"	, "Photon Drop"		, "Unknown"
		};
		public static String[] WepType		= { "Sabers", "Swords", "Daggers", "Partisans", "Slicers", "Handguns", "Rifles", "Mechguns", "Shots", "Canes", "Rods", "Wands" };
		public static String[] Techs        = { "Foie", "Gifoie", "Rafoie", "Barta",  "Gibarta", "Rabarta",  "Zonde", "Gizonde", "Razonde",  "Grants",   "Deband", "Jellen", "Zalure",  "Shifta", "Ryuker", "Resta", "Anti",  "Reverser", "Megid" };
		/// <summary>
		/// Index order matters: AreaPerEpisode treats 1 (Ep2) and 3 (CMode2) as Episode 2 areas and
		/// 4 as Episode 4, while 0, 2 and any other value fall to Episode 1.
		/// </summary>
		public static String[] Episodes		= { "Ep1", "Ep2", "CMode1", "CMode2", "Ep4" };
		public static String[] Difficulties		= { "Normal", "Hard", "Very Hard", "Ultimate" };
		public static String[] SectionID		= { "Viridia", "Greenill", "Skyly", "Bluefull", "Purplenum", "Pinkal", "Redria", "Oran", "Yellowboze", "Whitill" };
		public static String[] Classes			= { "HUmar", "HUnewearl", "HUcast", "RAmar", "RAcast", "RAcaseal", "FOmarl", "FOnewm", "FOnewearl", "HUcaseal", "FOmar", "RAmarl" };
		/// <summary>
		/// Used to fill ComboBox elements
		/// </summary>
		public static String[] AreasEP1		= { "Forest 1", "Forest 2", "Caves 1", "Caves 2", "Caves 3", "Mines 1", "Mines 2", "Ruins 1", "Ruins 2", "Ruins 3" };
		/// <summary>
		/// Each area array has exactly 10 names because ArmorVM and AttributeVM fill 10 area rows
		/// from indices 0 to 9.
		/// </summary>
		public static String[] AreasEP2		= { "VR Temple Alpha", "VR Temple Beta", "VR Spaceship Alpha", "VR Spaceship Beta", "Jungle North", "Jungle East", "Mountain", "Seaside - CCA", "Seabed Upper", "Seabed Lower - Tower" };
		public static String[] AreasEP4		= { "Crater (East)", "Crater (West)", "Crater (South)", "Crater (North)", "Crater (Interior)", "Sub Desert 1", "Sub Desert 2", "Sub Desert 3", "Saint Million", "???" };
		/// <summary>
		/// Monster names in a fixed order with a "Null" placeholder at index 0; monstersEP4
		/// likewise begins with "N/A".
		/// </summary>
		public static String[] monsters =
		{
			"Null", "Hildebear", "Hildeblue", "Mothmant", "Monest", "Rag Rappy", "Al Rappy", "Savage Wolf", "Barbarous Wolf", "Booma", "Gobooma",
			"Gigobooma", "Grass Assassin", "Poison Lily", "Nar Lily", "Nano Dragon", "Evil Shark", "Pal Shark", "Guil Shark", "Poifuilly Slime",
			"Pouilly Slime", "Pan Arms", "Migium", "Hidoom", "Dubchic", "Garanz", "Sinow Beat", "Sinow Gold", "Canadine", "Canane", "Delsaber",
			"Chaos Sorcerer", "Bee R", "Bee L", "Dark Gunner", "Death Gunner", "Chaos Bringer", "Dark Belra", "Claw", "Bulk", "Bulclaw", "Dimenian",
			"La Dimenian", "So Dimenian", "Dragon", "De Rol Le", "Vol Opt", "Dark Falz", "Container", "Dubwitch", "Gilchic", "Love Rappy", "Merillia",
			"Meriltas", "Gee", "Gi Gue", "Mericarol", "Merikle", "Mericus", "Ul Gibbon", "Zol Gibbon", "Gibbles", "Sinow Berill", "Sinow Spigell", "Dolmolm",
			"Dolmdarl", "Morfos", "Recobox", "Recon", "Sinow Zoa", "Sinow Zele", "Deldepth", "Delbiter", "Barba Ray", "Pig Ray", "Ul Ray",
			"Gol Dragon", "Gal Gryphon", "Olga Flow", "St. Rappy", "Halo Rappy", "Egg Rappy", "Ill Gill", "Del Lily", "Epsilon", "Gael", "Giel", "Epsigard"
		};
		public static String[] monstersEP4 =
		{
			"N/A", "Astark", "Yowie", "Satellite Lizard", "Merissa A", "Merissa AA", "Girtablulu", "Zu", "Pazuzu", "Boota", "Za Boota",
			"Ba Boota", "Dorphon", "Dorphon Eclair", "Goran", "Goran Detonator", "Pyro Goran", "Sand Rappy", "Del Rappy", "Saint Million",
			"Shambertin", "Kondrieu"
		};
	}
}
