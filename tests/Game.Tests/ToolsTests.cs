/*
 * Checks localization, the level-building helpers, the PSD reader and the debug GUIs. Psd uses
 * BigEndian to write a small Photoshop file in memory from layer names. PSDImage then reads it
 * back, and SelectLayers applies import settings to its layers. The localization test writes an
 * extra database beside the test binaries and sets Application.systemLanguage for its duration.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The texts in the player's language, the level-building tools and the debug GUIs.
	/// </summary>
	public class ToolsTests
	{
		[Fact]
		public void TheScreensTextsComeInThePlayersLanguageWithTheDefaultAsFallback()
		{
			string script = GameRun.StartScript("language.txt");
			string english = GameRun.Run(script);
			// The same script in German uses translated texts where the database has them, and
			// English for popup_ok, which has none.
			string german = GameRun.Run(script, language: "German");

			BootTests.InOrder(english, "text: MusicCaption Music: on", "text: MusicCaption Music: off", "[Yes] [No]", "Purchuase Failed [OK]");
			BootTests.InOrder(german,
				"ApplicationManager: the screens' texts in German",
				"text: MusicCaption Musik: an",
				"text: MusicCaption Musik: aus",
				"LocalizationSystem: popup_ok has no German text, English used",
				"[Ja] [Nein]",
				"Kauf fehlgeschlagen [OK]");
		}

		[Fact]
		public void ASecondDatabaseMergesOverTheFirstAndAClearedLoadDropsIt()
		{
			string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
			File.WriteAllText(Path.Combine(resources, "TestLocalizationMerge.xml"),
				"<?xml version=\"1.0\" encoding=\"UTF-8\"?><db><popup_yes><english>Sure</english></popup_yes><extra><english>More</english></extra></db>");
			SystemLanguage before = Application.systemLanguage;
			Application.systemLanguage = SystemLanguage.English;
			try
			{
				LocalizationSystem.LoadDatabse("Localization");
				string no = LocalizationSystem.GetText("popup_no");
				// Passing false merges: popup_yes is overwritten, extra is added and popup_no
				// keeps its text. The later plain load drops the merge, so extra is gone and
				// GetText throws for it.
				LocalizationSystem.LoadDatabse("TestLocalizationMerge", false);

				Assert.Equal("Sure", LocalizationSystem.GetText("popup_yes"));
				Assert.Equal("More", LocalizationSystem.GetText("extra"));
				Assert.Equal(no, LocalizationSystem.GetText("popup_no"));

				LocalizationSystem.LoadDatabse("Localization");
				Assert.NotEqual("Sure", LocalizationSystem.GetText("popup_yes"));
				Assert.ThrowsAny<Exception>(() => LocalizationSystem.GetText("extra"));
			}
			finally
			{
				// systemLanguage is static, so it is restored even when an assert fails.
				Application.systemLanguage = before;
			}
		}

		[Fact]
		public void TheMovementHelpersSnapToTheGridAndGroundAndTheBoundsToolsPrintTheirBounds()
		{
			string output = GameRun.Run(GameRun.StartScript("builder.txt"));

			BootTests.InOrder(output,
				"MeshSizeDisplay: MeasuredBox size (4.0, 2.0, 1.0)",
				"MovementHelper: Crate snapped to (3.0, 1.0, 2.0) turned 90",
				"ColliderMovementHelper: Barrel snapped to (6.0, 1.5, -2.0)",
				"ChildColliderMovementHelper: Fence snapped to (-4.0, 1.0, 8.0)",
				"ChildRendererMovementHelper: Tree snapped to (8.0, 0.0, 5.0)",
				"FixedHeightMovementHelper: Lamp snapped to (-7.5, 2.5, -3.5)",
				"> gizmos",
				"Gizmos: wire cube at (6.0, 1.5, -2.0) size (1.0, 3.0, 1.0)",
				"PlistAndAppVerReader: FB activate app");
		}

		/// <summary>
		/// Writes the low bytes of value, most significant first. Value 16 with 4 bytes gives 00 00
		/// 00 10, and any higher bytes are dropped.
		/// </summary>
		static void BigEndian(BinaryWriter writer, long value, int bytes)
		{
			for (int i = bytes - 1; i >= 0; i--)
				writer.Write((byte)(value >> (8 * i)));
		}

		/// <summary>
		/// Writes the header of a 3-channel, 64 by 128, 8-bit RGB image and empty colour-mode and
		/// resource sections. The layer section follows, its length being the layer info length
		/// plus that field's own 4 bytes.
		/// </summary>
		static byte[] Psd(params string[] layers)
		{
			MemoryStream records = new MemoryStream();
			BinaryWriter r = new BinaryWriter(records);
			BigEndian(r, layers.Length, 2);
			for (int i = 0; i < layers.Length; i++)
			{
				// Bounds are top, left, bottom and right: i*10, 0, i*10+8 and 16. Every layer is
				// therefore 16 wide and 8 high. Zero channels are declared, so no pixel data
				// follows.
				BigEndian(r, i * 10, 4); BigEndian(r, 0, 4); BigEndian(r, i * 10 + 8, 4); BigEndian(r, 16, 4);
				BigEndian(r, 0, 2);
				r.Write(Encoding.ASCII.GetBytes("8BIMnorm"));
				r.Write(new byte[] { 255, 0, 0, 0 });
				// The name is length-prefixed and padded to 4 bytes. Logo takes 1 + 4 = 5 bytes,
				// padded to 8 with 3 zeros, and Background 11, padded to 12. The extra-data length
				// adds the empty 4-byte mask and blending-range blocks.
				int nameLength = 1 + layers[i].Length;
				int padded = (nameLength + 3) / 4 * 4;
				BigEndian(r, 4 + 4 + padded, 4);
				BigEndian(r, 0, 4); BigEndian(r, 0, 4);
				r.Write((byte)layers[i].Length);
				r.Write(Encoding.ASCII.GetBytes(layers[i]));
				r.Write(new byte[padded - nameLength]);
			}
			MemoryStream file = new MemoryStream();
			BinaryWriter w = new BinaryWriter(file);
			w.Write(Encoding.ASCII.GetBytes("8BPS"));
			BigEndian(w, 1, 2); w.Write(new byte[6]); BigEndian(w, 3, 2); BigEndian(w, 64, 4); BigEndian(w, 128, 4); BigEndian(w, 8, 2); BigEndian(w, 3, 2);
			BigEndian(w, 0, 4); BigEndian(w, 0, 4);
			BigEndian(w, records.Length + 4, 4); BigEndian(w, records.Length, 4);
			w.Write(records.ToArray());
			return file.ToArray();
		}

		[Fact]
		public void PsdLayersAreReadAndSelectedByTheImportSettingsAndAnUnlistedLayerKeepsItsMark()
		{
			string path = Path.Combine(GameRun.NewDataFolder(), "small.psd");
			File.WriteAllBytes(path, Psd("Background", "Logo", "Shadow"));

			PSDImage image = new PSDImage(path);
			PSDLayerImportSettings settings = new PSDLayerImportSettings();
			settings["Background"] = new PSDLayerSettings("Background");
			PSDLayerSettings shadow = new PSDLayerSettings("Shadow");
			shadow.import = false;
			settings["Shadow"] = shadow;
			// Logo is absent from the settings but marked skipped by hand. The asserts expect that
			// mark to survive, Background to be kept and Shadow, with import off, to be skipped.
			image.Layers[1].skipLayer = true;
			image.SelectLayers(settings);

			Assert.Equal(new[] { "Background", "Logo", "Shadow" }, Array.ConvertAll(image.Layers, layer => layer.layer_name));
			Assert.Equal(16, image.Layers[2].width);
			Assert.Equal(new[] { false, true, true }, Array.ConvertAll(image.Layers, layer => layer.skipLayer));
		}

		[Fact]
		public void TheDebugGuisShowTheLevelAndSwitchObjects()
		{
			string output = GameRun.Run(GameRun.StartScript("debug.txt"));

			BootTests.InOrder(output,
				"Engine: loaded scene DebugLevel",
				"[Settings] Level1",
				"GUIDisplayLevelSettings: level Level1, scenery , difficulty Normal, star times 5 7 10",
				"GUIObjectEnabler: Controls off",
				"GUIObjectEnabler: Controls on",
				"GUITimeScale: AI, camera audio and camera controller off, quitting");
		}
	}
}
