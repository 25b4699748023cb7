/*
 * Keeps a running distance as separate kilometer, meter and centimeter fields. AddCentimeters
 * carries whole hundreds of centimeters up into meters, and whole thousands of meters into
 * kilometers. ConvertToEnglish turns the total into whole miles, yards and inches.
 */
namespace Mousometro
{
	public class MetricSystem
	{
		static float CentimetersInch = 2.54f;
		static float MetersYard = 0.91440f;
		static float KilometersMile = 1.609344f;
		
		public struct MetricUnits
		{
			public float Centimeters;
			public float Meters;
			public float Kilometers;
		}
		public struct EnglishUnits
		{
			public float Inchs;
			public float Yards;
			public float Miles;
		}

		public MetricUnits m_TotalDistance;

		/// <summary>
		/// Stores the three parts as given, with no carrying, so a value such as 250 centimeters
		/// stays unnormalized until the next AddCentimeters call.
		/// </summary>
		public MetricSystem(float Kilometers, float Meters, float Centimeters)
		{
			m_TotalDistance.Kilometers = Kilometers;
			m_TotalDistance.Meters = Meters;
			m_TotalDistance.Centimeters = Centimeters;
		}
		
		public void AddCentimeters(float Cm)
		{
			int extraMeters = 0,extraKilometers = 0;
			
			m_TotalDistance.Centimeters += Cm;
			
			// The cast truncates toward zero. For example, 50 stored plus 170 added gives 220, so
			// 2 meters carry over and 20 centimeters remain.
			extraMeters = (int)(m_TotalDistance.Centimeters / 100);
			if(extraMeters > 0)
			{
				m_TotalDistance.Centimeters = m_TotalDistance.Centimeters - (extraMeters * 100);
				m_TotalDistance.Meters = m_TotalDistance.Meters + (extraMeters);
			
				// Kilometers are only carried when meters changed in this call.
				extraKilometers = (int)(m_TotalDistance.Meters / 1000);
				if(extraKilometers > 0)
				{
					m_TotalDistance.Meters = m_TotalDistance.Meters - (extraKilometers * 1000);
					m_TotalDistance.Kilometers = m_TotalDistance.Kilometers + (extraKilometers);
				}
			}
		}
		public EnglishUnits ConvertToEnglish()
		{
			EnglishUnits english;
			float yards,miles;
			float inches;
			
			// Every part becomes inches first: kilometers to miles, then 1760 yards of 36 inches
			// each per mile.
			inches = (m_TotalDistance.Kilometers / KilometersMile) * 1760 * 36;
			inches = inches + (m_TotalDistance.Meters / MetersYard) * 36;
			inches = inches + (m_TotalDistance.Centimeters / CentimetersInch);
			
			yards = inches / 36;
			// For 1 km: about 39370.08 inches, or 1093.6 yards, leaves 21 inches. Fractions are
			// dropped, not rounded.
			english.Inchs = (int)(inches - ((int)yards * 36));
			
			miles = yards / 1760;
			english.Yards = (int)(yards - ((int)miles * 1760));
			english.Miles = (int)miles;
			
			return english;
		}
	}
}
