/*
 * Turns pointer positions into a running distance, shown in metric and English units, scaled by
 * the monitor size and aspect ratio entered below. The constructor loads saved settings over
 * defaults, fills the controls and computes centimetres per pixel. AddPosition then adds each
 * step's length times that scale and redraws both labels. Saving stores the control values and
 * recomputes the scale, so later moves use the new monitor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mousometro.Settings;

namespace Mousometro
{
	/// <summary>
	/// Shows how far the pointer has travelled, and the monitor settings that it is measured with.
	/// </summary>
	public class MainForm : Form
	{
		MetricSystem m_Distance = new MetricSystem(0, 0, 0);
		float m_PixelCm;
		Point? m_Last;
		internal Label m_Metric = new Label(), m_English = new Label();
		internal NumericUpDown m_Inch = new NumericUpDown(), m_RatioX = new NumericUpDown(), m_RatioY = new NumericUpDown();
		internal Button m_Save = new Button();

		public MainForm()
		{
			// These defaults stay in force when no settings file exists, because the
			// FileNotFoundException below is swallowed.
			float inch = 17;
			int ratioX = 4, ratioY = 3;
			try
			{
				new LoadSetting().Load(ref inch, ref ratioX, ref ratioY);
			}
			catch(FileNotFoundException)
			{
			}
			m_Inch.DecimalPlaces = 1;
			m_Inch.Value = (decimal)inch;
			m_RatioX.Value = ratioX;
			m_RatioY.Value = ratioY;
			m_Metric.AutoSize = m_English.AutoSize = true;
			m_Save.Text = "Save";
			m_Save.Click += delegate
			{
				new SaveSetting().Save((float)m_Inch.Value, (int)m_RatioX.Value, (int)m_RatioY.Value);
				UsePixelSize();
			};
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Controls.AddRange(new Control[] { m_Metric, m_English, new Label { Text = "Inches, ratio X, Y", AutoSize = true }, m_Inch, m_RatioX, m_RatioY, m_Save });
			Controls.Add(panel);
			Text = "Mousometro";
			UsePixelSize();
			ShowTotal();
		}

		void UsePixelSize()
		{
			double x = (double)m_RatioX.Value, y = (double)m_RatioY.Value;
			// Screen width in centimetres over its pixel count: for 17 inches at 4:3, 17·4/5 =
			// 13.6 in = 34.544 cm, divided by the primary screen's pixel width.
			m_PixelCm = (float)((double)m_Inch.Value * x / Math.Sqrt(x * x + y * y) * 2.54 / Screen.PrimaryScreen.Bounds.Width);
		}

		void ShowTotal()
		{
			MetricSystem.MetricUnits metric = m_Distance.m_TotalDistance;
			MetricSystem.EnglishUnits english = m_Distance.ConvertToEnglish();
			m_Metric.Text = metric.Kilometers + " km " + metric.Meters + " m " + (int)metric.Centimeters + " cm";
			m_English.Text = english.Miles + " mi " + english.Yards + " yd " + english.Inchs + " in";
		}

		/// <summary>
		/// Adds the way from the last pointer position to this one, in screen pixels.
		/// </summary>
		internal void AddPosition(int x, int y)
		{
			// The first position only sets the starting point, so no distance is added for it.
			if(m_Last.HasValue)
			{
				double dx = x - m_Last.Value.X, dy = y - m_Last.Value.Y;
				m_Distance.AddCentimeters((float)(Math.Sqrt(dx * dx + dy * dy) * m_PixelCm));
				ShowTotal();
			}
			m_Last = new Point(x, y);
		}
	}
}
