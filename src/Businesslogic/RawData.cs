/*
 * Plain data holders: a RawData keeps one voltage, current and two irradiation readings, integer
 * pulse settings and a flag, plus any number of Pulse voltage and current pairs.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
	using System.Collections.Generic;

	internal class Pulse
	{
		public double Voltage { get; set; }
		public double Current { get; set; }
	}

	internal class RawData
	{
		public double Voltage { get; set; }
		public double Current { get; set; }
		public double IrradiationP { get; set; }
		public double IrradiationM { get; set; }

		public List<Pulse> Pulses { get; set; }

		public int PulseHeight { get; set; }
		public int PulseShortTime { get; set; }
		public int PulseLenght { get; set; }
		public int Flag { get; set; }

		public RawData()
		{
			// Starting with an empty list lets callers add pulses right after construction.
			Pulses = new List<Pulse>();
		}
	}
}
