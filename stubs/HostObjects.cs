// Stand-in for the shop-floor host: the unit, part, order and task objects it hands to a
// subform, and the host's managers that a subform calls. Not the host itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FFSystem
{
	public class FFException : Exception
	{
		public FFException(string Message) : base(Message)
		{
		}
	}
}

namespace FlexFlow
{
	public class Unit
	{
		public string SerialNumber;
		// the state set by the last UnitMgr.ChangeUnitState
		public string State;
	}

	public class Detail
	{
		public string Key;
		public string Value;

		public Detail(string Key, string Value)
		{
			this.Key = Key;
			this.Value = Value;
		}
	}

	public class DetailCollection : List<Detail>
	{
	}

	public class Part
	{
		public DetailCollection Details = new DetailCollection();
	}

	public class ProductionOrder
	{
	}

	public class PackageCollection
	{
	}

	// the settings of the task, as the host set them
	public class Task : Dictionary<string, string>
	{
		public string GetSetting(string Key)
		{
			string sValue;
			return TryGetValue(Key, out sValue) ? sValue : "";
		}
	}

	// named details, kept in the order they were added
	public class XMLDetailBuilder : Dictionary<string, string>
	{
	}

	public static class TestMgr
	{
		private static readonly Dictionary<object, int> m_Counts = new Dictionary<object, int>();
		private static readonly Random m_Random = new Random();

		// Stands in for the host's stored procedure that decides inline QA sampling. Units are
		// counted per part when PartBased is "True", else per production order; the n-th unit is
		// sampled when (n - 1) mod Interval < UnitCount, or when a draw of 0-99 is below Probability.
		public static string CalculateOutputStateDef4InlineQA(Unit oUnit, ProductionOrder oOrder, Part oPart, PackageCollection oPackages, XMLDetailBuilder oDetails, string sXML, string sSPName)
		{
			int iUnitCount = int.Parse(oDetails["UnitCount"]);
			int iInterval = int.Parse(oDetails["Interval"]);
			int iProbability = int.Parse(oDetails["Probability"]);
			object oKey = oDetails["PartBased"] == "True" ? (object)oPart : oOrder;
			int n;

			m_Counts.TryGetValue(oKey, out n);
			n += 1;
			m_Counts[oKey] = n;

			bool bSampled = (iInterval > 0 && (n - 1) % iInterval < iUnitCount) || m_Random.Next(100) < iProbability;
			string sState = bSampled ? "QA" : "PASS";

			Console.WriteLine("InlineQA procedure " + (sSPName == "" ? "default" : sSPName) + " got "
				+ string.Join(" ", oDetails.Select(d => d.Key + "=" + d.Value)) + ": " + sState);
			return sState;
		}
	}

	public static class UnitMgr
	{
		public static void ChangeUnitState(Unit oUnit, string sState)
		{
			if (string.IsNullOrEmpty(sState))
			{
				throw new FFSystem.FFException("No output state for unit " + oUnit.SerialNumber);
			}
			oUnit.State = sState;
		}
	}
}
