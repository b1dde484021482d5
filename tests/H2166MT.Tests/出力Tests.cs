/*
 * Tests the two output paths: F6 prints to a PDF file, and F7 saves a PDF through a save dialog.
 * The files are checked with the poppler tools pdfinfo and pdftotext, which must be on PATH. F6's
 * target folder comes from the ACTIVEREPORTS_PRINT_DIR environment variable. F7's folder comes
 * from XmlPDF_PATH in the settings, and its dialog is answered by a Watch callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static H2166MT.Tests.Program起動;

namespace H2166MT.Tests
{
	public class 出力Tests
	{
		/// <summary>
		/// Builds a command line from the options and the quoted file. For pdftotext it adds "-" so
		/// the text goes to standard output, which is read to the end as UTF-8.
		/// </summary>
		private static string Pdf(string strTool, string strFile, string strOption = "")
		{
			var psi = new ProcessStartInfo(strTool, strOption + " \"" + strFile + "\"" + (strTool == "pdftotext" ? " -" : ""))
			{ RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8 };
			using (var p = Process.Start(psi))
				return p.StandardOutput.ReadToEnd();
		}

		private static void AssertReport(string strFile)
		{
			// pdfinfo pads the label with spaces, so this exact text means a 4-page file.
			Assert.Contains("Pages:           4", Pdf("pdfinfo", strFile));
			string strText = Pdf("pdftotext", strFile, "-layout");
			Assert.Contains("本店", strText);
			Assert.Contains("駅前店", strText);
			Assert.Contains("41,400円", strText);
			Assert.Contains("87,000円", strText);
			// the page header's words (title, print date and time, key, store, date, weather) do not run into each other
			var lstWord = Regex.Matches(Pdf("pdftotext", strFile, "-bbox -f 1 -l 1"), "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\" xMax=\"([\\d.]+)\" yMax=\"([\\d.]+)\"")
				.Cast<Match>().Select(m => Enumerable.Range(1, 4).Select(i => double.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray())
				.Where(w => w[3] < 70).ToList();
			Assert.Equal(17, lstWord.Count);
			// Two boxes overlap when each starts before the other ends on both axes. The a != b
			// test compares array references, so a word is never checked against itself.
			Assert.DoesNotContain(lstWord, a => lstWord.Any(b => a != b && a[0] < b[2] && b[0] < a[2] && a[1] < b[3] && b[1] < a[3]));
		}

		private static string TempDir()
		{
			string strDir = Path.Combine(Path.GetTempPath(), "h2166mt_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strDir);
			return strDir;
		}

		/// <summary>Answers the save dialog with the named button (Save or Cancel), keeping its file name.</summary>
		private static Func<Form, bool> SaveDialog(string strButton, List<string> lstName)
		{
			return frm =>
			{
				// Button text is compared with the "&" mnemonic removed and case ignored. The file
				// name box is the combo box whose text ends in .PDF.
				var btn = AllControls(frm).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "").Equals(strButton, StringComparison.OrdinalIgnoreCase));
				var cbo = AllControls(frm).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".PDF"));
				// Gives false for any form without both controls, so other windows are left alone.
				if (btn == null || cbo == null)
					return false;
				lstName.Add(cbo.Text);
				btn.PerformClick();
				return true;
			};
		}

		private static IEnumerable<Control> AllControls(Control ctl) => ctl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

		[Fact]
		public void F6でプリンターにPDFが出てメッセージ25()
		{
			LoadData();
			string strDir = TempDir();
			string strMsg = null;
			// Sets the variable for the whole test process, pointing F6's output at a fresh
			// folder.
			Environment.SetEnvironmentVariable("ACTIVEREPORTS_PRINT_DIR", strDir);
			new Program起動()
				.Step(() => { Dates("2026/12/01", "2026/12/02"); Key(6); strMsg = メッセージ; })
				.Step(() => Key(1))
				.Run();
			Assert.Equal("印刷しました。", strMsg);
			string[] strFiles = Directory.GetFiles(strDir);
			Assert.Single(strFiles);
			Assert.StartsWith("default_", Path.GetFileName(strFiles[0]));
			AssertReport(strFiles[0]);
		}

		[Fact]
		public void F7で保存ダイアログからPDFを書く()
		{
			LoadData();
			string strDir = TempDir();
			var lstName = new List<string>();
			new Program起動()
				.Watch(SaveDialog("Save", lstName))
				.Step(() => { Dates("2026/12/01", "2026/12/02"); Key(7); })
				.Step(() => Key(1))
				.Run(udt => udt.XmlPDF_PATH = strDir);
			Assert.Equal(new[] { "経理日報_H2166MT.PDF" }, lstName);
			AssertReport(Path.Combine(strDir, "経理日報_H2166MT.PDF"));
		}

		[Fact]
		public void F7の取消はメッセージ21_フォルダが無ければダイアログなしでメッセージ22()
		{
			LoadData();
			string strDir = TempDir();
			var lstName = new List<string>();
			string strMsg21 = null, strMsg22 = null;
			new Program起動()
				.Watch(SaveDialog("Cancel", lstName))
				.Step(() => { Dates("2026/12/01", "2026/12/02"); Key(7); strMsg21 = メッセージ; })
				.Step(() => Key(1))
				.Run(udt => udt.XmlPDF_PATH = strDir);
			// The second run points at a folder that does not exist. It must give message 22
			// without opening the dialog, so lstName holds only the first run's name.
			new Program起動()
				.Watch(SaveDialog("Cancel", lstName))
				.Step(() => { Dates("2026/12/01", "2026/12/02"); Key(7); strMsg22 = メッセージ; })
				.Step(() => Key(1))
				.Run(udt => udt.XmlPDF_PATH = Path.Combine(strDir, "none"));
			Assert.Equal("ＰＤＦ出力を取り消しました。", strMsg21);
			Assert.Equal("ＰＤＦフォルダが設定されていません。", strMsg22);
			Assert.Single(lstName);
			// A cancelled save must leave the folder empty.
			Assert.Empty(Directory.GetFiles(strDir));
		}
	}
}
