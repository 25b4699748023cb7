/*
 * Checks distance measuring end to end: default settings, moves delivered by the real hook, saved
 * settings reaching a new window, and unit carrying. The window tests share Settings.xml in the
 * working directory and delete it before or after use.
 */
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Mousometro.SystemHooks;
using Xunit;

namespace Mousometro.Tests
{
	public class MousometroTests
	{
		[Fact]
		public void WindowMeasuresWithDefaultsWithoutSettings()
		{
			File.Delete("Settings.xml");
			MainForm form = new MainForm();
			form.AddPosition(0, 0);
			form.AddPosition(Screen.PrimaryScreen.Bounds.Width, 0);
			form.AddPosition(0, 0);
			// One screen width is 34.544 cm under the 17-inch 4:3 defaults, so there and back
			// gives 69.09 cm, shown as 69 cm and 27 in.
			Assert.Equal("0 km 0 m 69 cm", form.m_Metric.Text);
			Assert.Equal("0 mi 0 yd 27 in", form.m_English.Text);
		}

		[Fact]
		public void HookHandsPointerMovesToTheWindow()
		{
			File.Delete("Settings.xml");
			MainForm form = new MainForm();
			MouseHook hook = new MouseHook();
			hook.MouseMove += form.AddPosition;
			Cursor.Position = new Point(0, 0);
			hook.Install();
			Thread.Sleep(300);
			Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Width, 0);
			Thread.Sleep(300);
			hook.Uninstall();
			Assert.Equal("0 km 0 m 34 cm", form.m_Metric.Text);
		}

		[Fact]
		public void SavedSettingsAreUsedByTheNextWindow()
		{
			MainForm form = new MainForm();
			form.m_Inch.Value = 20;
			form.m_RatioX.Value = 16;
			form.m_RatioY.Value = 9;
			form.Show();
			form.m_Save.PerformClick();
			form.Close();
			form = new MainForm();
			form.AddPosition(0, 0);
			form.AddPosition(Screen.PrimaryScreen.Bounds.Width, 0);
			File.Delete("Settings.xml");
			Assert.Equal(20, form.m_Inch.Value);
			// 20 inches at 16:9 gives a width of 20·16/√337 ≈ 17.43 in ≈ 44.27 cm, shown as 44 cm.
			Assert.Equal("0 km 0 m 44 cm", form.m_Metric.Text);
		}

		[Fact]
		public void DistanceCarriesUpAndSplitsIntoEnglishUnits()
		{
			MetricSystem distance = new MetricSystem(1, 999, 95);
			distance.AddCentimeters(30);
			MetricSystem.EnglishUnits english = distance.ConvertToEnglish();
			Assert.Equal(new float[] { 2, 0, 25 }, new[] { distance.m_TotalDistance.Kilometers, distance.m_TotalDistance.Meters, distance.m_TotalDistance.Centimeters });
			// 2000.25 m is 2187.5 yd: one mile of 1760 yd, then 427 yd, then half a yard, which is
			// 18 in.
			Assert.Equal(new float[] { 1, 427, 18 }, new[] { english.Miles, english.Yards, english.Inchs });
		}
	}
}
