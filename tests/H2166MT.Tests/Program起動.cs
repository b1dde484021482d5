using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using H2166MT;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace H2166MT.Tests
{
	/// <summary>
	/// Starts the program as its users do (mFrmH2166MT.Main) on one UI thread shared by all tests,
	/// and drives it with steps run from a timer inside its own message loops.
	/// </summary>
	public class Program起動
	{
		private static readonly BlockingCollection<Action> mQueue = new BlockingCollection<Action>();
		private static readonly object mLock = new object();
		private static string mstrIniBackup;

		public const string 接続 = "Host=localhost;Port=5432;Database=h2166mt;Username=h2166mt;Password=h2166mt";

		static Program起動()
		{
			var th = new Thread(() => { foreach (var act in mQueue.GetConsumingEnumerable()) act(); });
			th.SetApartmentState(ApartmentState.STA);
			th.IsBackground = true;
			th.Start();
			// The program keeps its settings in INI beside the running executable, which under
			// dotnet test is the test host: the shipped INI is copied there for the run.
			string strIniDir = Path.Combine(ExeDir, "INI");
			if (Directory.Exists(strIniDir) == false)
			{
				Directory.CreateDirectory(strIniDir);
				AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(strIniDir, true);
			}
			mstrIniBackup = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "INI", "初期設定.xml"), Encoding.GetEncoding("Shift_JIS"));
		}

		public static string ExeDir => Application.StartupPath;
		public static string IniFile => Path.Combine(ExeDir, "INI", "初期設定.xml");
		public static string 画面定義File => Path.Combine(ExeDir, "INI", "H2166MT_経理日報.xml");

		private readonly Queue<Action> mSteps = new Queue<Action>();
		private readonly List<Func<Form, bool>> mWatchers = new List<Func<Form, bool>>();
		private bool mblnStep;

		/// <summary>A step run on the UI thread once the range screen is up (one at a time).</summary>
		public Program起動 Step(Action act) { mSteps.Enqueue(act); return this; }

		/// <summary>Called on every tick for each open form; returns true when it handled it.</summary>
		public Program起動 Watch(Func<Form, bool> fnc) { mWatchers.Add(fnc); return this; }

		/// <summary>Fresh module state, settings and data; then Main until the program ends.</summary>
		public void Run(Action<clsCommDB.mclsCommDB.初期設定Data> objSettings = null, bool blnKeep画面定義 = false)
		{
			Exception exErr = null;
			var evtDone = new ManualResetEvent(false);
			lock (mLock)
			{
				mQueue.Add(() =>
				{
					var tmr = new System.Windows.Forms.Timer { Interval = 100 };
					try
					{
						subSettings(objSettings, blnKeep画面定義);
						typeof(ModH2166MT_Main).TypeInitializer.Invoke(null, null);
						tmr.Tick += (s, e) => subTick();
						tmr.Start();
						mFrmH2166MT.Main();
					}
					catch (Exception ex)
					{
						exErr = ex;
					}
					finally
					{
						tmr.Dispose();
						foreach (var frm in Application.OpenForms.Cast<Form>().ToList())
							frm.Dispose();
						evtDone.Set();
					}
				});
				if (evtDone.WaitOne(TimeSpan.FromSeconds(120)) == false)
					throw new TimeoutException("the program did not end");
			}
			if (exErr != null)
				throw new Exception("the program failed", exErr);
		}

		private void subTick()
		{
			bool blnHandled = false;
			foreach (var frm in Application.OpenForms.Cast<Form>().ToList())
				if (frm.Visible)
					foreach (var fnc in mWatchers)
						if (fnc(frm))
						{
							blnHandled = true;
							break;
						}
			var frmRange = ModH2166MT_Main.gFrmプリント範囲;
			if (blnHandled || mblnStep || mSteps.Count == 0 || frmRange == null || frmRange.Visible == false)
				return;
			if (Application.OpenForms.Cast<Form>().Any(f => f.Visible && f != frmRange && (f is mFrmH2166MT) == false))
				return;
			// The step runs from the message loop, not inside the tick, so that the timer keeps
			// ticking in the step's modal loops.
			mblnStep = true;
			var act = mSteps.Dequeue();
			frmRange.BeginInvoke((Action)(() =>
			{
				try
				{
					act();
				}
				finally
				{
					mblnStep = false;
				}
			}));
		}

		/// <summary>Keeps each preview's pages and closes the preview, as the user does.</summary>
		public Program起動 ClosePreview(List<List<GrapeCity.ActiveReports.Document.Section.Page>> lstPages)
		{
			return Watch(frm =>
			{
				if ((frm is mFrmRptPrint) == false)
					return false;
				// as the user does: once the window manager has made it the active window
				if (frm != Form.ActiveForm)
					return true;
				lstPages.Add(Find<GrapeCity.ActiveReports.Viewer.Win.Viewer>(frm, "Viewer").Report.Document.Pages);
				frm.Close();
				return true;
			});
		}

		/// <summary>Keeps the text of each message box and answers it.</summary>
		public Program起動 CloseMessages(List<string> lstMsg)
		{
			return Watch(frm =>
			{
				var fld = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (fld == null)
					return false;
				if (frm != Form.ActiveForm)
					return true;
				lstMsg.Add((string)fld.GetValue(frm));
				frm.Close();
				return true;
			});
		}

		/// <summary>Fills the date range as the user types it.</summary>
		public static void Dates(string strFrom, string strTo)
		{
			ModH2166MT_Main.gFrmプリント範囲.txt日付From.Text = strFrom;
			ModH2166MT_Main.gFrmプリント範囲.txt日付To.Text = strTo;
		}

		/// <summary>The text a page shows for a control (e.g. txtR1_DKUBN01).</summary>
		public static string Text(GrapeCity.ActiveReports.Document.Section.Page objPage, string strName) => objPage.Items.Single(i => i.Name == strName).Text;

		/// <summary>The texts a page shows for several controls, in the order named.</summary>
		public static string[] Texts(GrapeCity.ActiveReports.Document.Section.Page objPage, params string[] strName) => strName.Select(n => Text(objPage, n)).ToArray();

		/// <summary>Presses a function key on the range screen (1–12 F1–F12, 13–24 Shift+F1–F12).</summary>
		public static void Key(int intNo)
		{
			var key = (Keys)((int)Keys.F1 + (intNo - 1) % 12) | (intNo > 12 ? Keys.Shift : Keys.None);
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(ModH2166MT_Main.gFrmプリント範囲, new object[] { new KeyEventArgs(key) });
		}

		/// <summary>Leaves a box as the user does (its Leave handlers run).</summary>
		public static void Leave(Control ctl)
		{
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[] { EventArgs.Empty });
		}

		public static string メッセージ => Find<Label>(ModH2166MT_Main.gFrmプリント範囲, "lblMsg").Text;

		public static T Find<T>(Form frm, string strName) where T : Control => (T)frm.Controls.Find(strName, true).Single();

		// ---- settings and data ----

		private static void subSettings(Action<clsCommDB.mclsCommDB.初期設定Data> objSettings, bool blnKeep画面定義)
		{
			File.WriteAllText(IniFile, mstrIniBackup, Encoding.GetEncoding("Shift_JIS"));
			if (blnKeep画面定義 == false && File.Exists(画面定義File))
				File.Delete(画面定義File);
			if (objSettings != null)
			{
				var udt = ReadSettings();
				objSettings(udt);
				var ser = new XmlSerializer(typeof(clsCommDB.mclsCommDB.初期設定Data));
				using (var writer = new StreamWriter(IniFile, false, Encoding.GetEncoding("Shift_JIS")))
					ser.Serialize(writer, udt);
			}
		}

		/// <summary>Starts and ends the program once, so the screen definition is written with its
		/// defaults, then changes one piece of it for the next start.</summary>
		public static void 画面定義変更(string strOld, string strNew)
		{
			new Program起動().Step(() => Key(1)).Run();
			var sjis = Encoding.GetEncoding("Shift_JIS");
			File.WriteAllText(画面定義File, File.ReadAllText(画面定義File, sjis).Replace(strOld, strNew), sjis);
		}

		public static clsCommDB.mclsCommDB.初期設定Data ReadSettings()
		{
			var ser = new XmlSerializer(typeof(clsCommDB.mclsCommDB.初期設定Data));
			using (var reader = new StreamReader(IniFile, Encoding.GetEncoding("Shift_JIS")))
				return (clsCommDB.mclsCommDB.初期設定Data)ser.Deserialize(reader);
		}

		public static void LoadData()
		{
			Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")));
		}

		public static void Sql(string strSQL)
		{
			using (var cnn = new NpgsqlConnection(接続))
			{
				cnn.Open();
				using (var cmd = new NpgsqlCommand(strSQL, cnn))
					cmd.ExecuteNonQuery();
			}
		}
	}
}
