/*
 * Static helpers shared by the view models: LoadFile and SaveFile wrap file I/O and report
 * failures in a message box instead of throwing, SwapEndian reverses the byte order of 16- and
 * 32-bit values, and AreaPerEpisode maps an episode number and area index to an area name.
 */
using System;
using System.IO;
using System.Windows;
using ItemPT_Editor.Data;

namespace ItemPT_Editor.Utils
{
	public abstract class EditorHelpers
	{
		/// <summary>
		/// Returns a byte array containing all the bytes in itempt_x.prs file
		/// </summary>
		/// <param name="path">User selected itempt_X.prs</param>
		public static Byte[] LoadFile(String path)
		{
			Byte[] data = new Byte[1];
			try
			{
				data = File.ReadAllBytes(path);
			}
			catch(Exception e)
			{
				MessageBox.Show(String.Format("Error reading file {0}\n{1}", path, e), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				return null;
			}
			// Only two lengths pass, Size_File and 0xA3000; a read failure or any other length
			// returns null, so callers must check for null.
			if (data.Length != GameData.Size_File && data.Length != 0xA3000)
			{
				MessageBox.Show(String.Format("Invalid file length.\nData length: {0}\nExpected data length: {1}", data.Length, GameData.Size_File), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				return null;
			}
			return data;
		}

		public static void SaveFile(String path, Byte[] data)
		{
			try
			{
				File.WriteAllBytes(path, data);
			}
			catch (Exception e)
			{
				MessageBox.Show(String.Format("Error writing file {0}\n{1}", path, e), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
		}

		/// <summary>
		/// 0x1234 becomes 0x3412; the 32-bit form turns 0x11223344 into 0x44332211, with
		/// n&lt;&lt;24 dropping the upper bytes.
		/// </summary>
		public static UInt16 SwapEndian(UInt16 n) { return (UInt16)(((n&0x0ff)<<8) + (n>>8)); }
		public static UInt32 SwapEndian(UInt32 n) { return (((n&0xff000000)>>24) | ((n&0x00ff0000)>>8) | ((n&0x0000ff00)<<8) | (n<<24)); }

		public static string AreaPerEpisode(int episode, int area)
		{
			switch (episode)
			{
				case 4: return GameData.AreasEP4[area];
				case 1: case 3: return GameData.AreasEP2[area];
				default: return GameData.AreasEP1[area];
			}
		}
	}
}
