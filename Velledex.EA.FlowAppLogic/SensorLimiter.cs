using Velledex.Common;
using Velledex.Common.Calc;
using System;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
	/// <summary>
	/// Used to perform calculations related to limiting the minimum and maximum spans for Fluid Calc parameters.
	/// </summary>
	public class SensorLimiter
	{
		#region private fields

		private bool isQCalculated;
		private bool isHCalculated;
		private double qmf;
		private double qvf;
		private double qef;
		private double qmMinSpan;
		private double qvMinSpan;
		private ReferenceEquation tSatRefEq;
		private SteamWater97 steamWater;
		private FluidParams fp;
		private PrimaryElementParams pe;
		private int fluidId;
		private SteamWaterTemperatureAdjuster steamWaterTemperature;

		private const string ExMess = "Call FindMassFlowLimit first.";

		#endregion

		#region Properties

		/// <summary>
		/// returns the lower span limit for Qm.
		/// </summary>
		public double QmMinSpan
		{
			get { return qmMinSpan; }
		}

		/// <summary>
		/// returns the lower span limit for Qv.
		/// </summary>
		public double QvMinSpan
		{
			get { return qvMinSpan; }
		}

		#endregion Properties

		/// <summary>
		/// constructor
		/// </summary>
		public SensorLimiter(FluidParams fp, PrimaryElementParams pe, int fluidId)
		{
			this.fp = fp;
			this.pe = pe;
			this.fluidId = fluidId;
			if (IsWaterOrSteam)
			{
				steamWater = new SteamWater97();
				steamWaterTemperature = new SteamWaterTemperatureAdjuster(steamWater);
				tSatRefEq = new SteamWater97Tsat(fp, pe);
			}
			else if (IsFluidDBGas)
				tSatRefEq = new DBGasSaturationTemperature(fp, pe);
		}

		/// <summary>
		/// Calculate the Q limit as defined by the Annubar platform.
		/// </summary>
		public void FindMassVolumetricFlowLimits()
		{
			FindMassVolumetricAndEnergyFlowLimits();
		}

		/// <summary>
		/// Calculate the Q limit as defined by the Annubar platform.
		/// </summary>
		public void FindMassVolumetricAndEnergyFlowLimits()
		{
			// Get the minimum density to be used on the platform in order to calculate
			// thye maximum flow rate correctly.
			ReynoldsNumberFinder finder = new ReynoldsNumberFinder(fp, pe);
			// Limits are computed at every combination of min/max temperature and pressure, four
			// corners in all, and the largest result of each kind is kept.
			double[] temps = { fp.tmin, fp.tmax };
			double[] pressures = { fp.pmin, fp.pmax };
			double dp = fp.dPMax;
			double[] mres = new double[4];
			double[] vres = new double[4];
			double[] energyRes = new double[4];
			int i = 0;

			// We are calculating rho at all four corners of the temperature/pressure envelope.
			for (int pid = 0; pid < pressures.Length; pid++)
				for (int tid = 0; tid < temps.Length; tid++)
				{
					// For gas and for water or steam the differential pressure is capped at a
					// quarter of line pressure; at pmin 400 with dPMax 250 the cap gives 100.
					if (fp.phase == "GAS" || IsWaterOrSteam)
						dp = Math.Min(fp.dPMax, 0.25 * pressures[pid]);
					double temperature = temps[tid];
					// Saturation adjustment needs tSatRefEq or steamWaterTemperature, which the
					// constructor creates only for these fluid kinds.
					if (IsFluidDBGas || IsWaterOrSteam)
						temperature = AdjustTemperatureIfNeeded(pressures[pid], temperature);
					// Custom fluids take the unadjusted corner temperature.
					if (fp.customFluid == null)
						finder.CalcRe(dp, pressures[pid], temperature);
					else
						finder.CalculateReForCustomFluid(dp, pressures[pid], temps[tid], fp.customFluid,
														 fp.customFluidMuForCdCalc);
					mres[i] = finder.qm;
					vres[i] = finder.qm / finder.rho;

					// Energy results are filled only for water or steam; otherwise energyRes stays
					// all zero and qef is never set.
					if (IsWaterOrSteam)
						if (IsSteam)
							energyRes[i] = mres[i] * steamWater.CalcEnthalpySuperheatedSteam(pressures[pid], temperature);
						else
							energyRes[i] = mres[i] * steamWater.CalcEnthalpyWater(pressures[pid], temperature);
					i++;
				}

			// Max flow rates are read from the finder after each corner, so it must be called
			// before each read.
			qmf = Calculator.Max(mres);
			qvf = Calculator.Max(vres);
			// Flags gate the QmfMax, QvfMax and QefMax getters, which throw until this method has
			// run.
			isQCalculated = true;
			if (IsWaterOrSteam)
			{
				qef = Calculator.Max(energyRes);
				isHCalculated = true;
			}
		}

		private bool IsWaterOrSteam
		{
			get { return fluidId == 36 || fluidId == 94 || fluidId == 35 || fluidId == 17; } // =FwSatWater || =FwSatSteam || =Superheated || =Water
		}

		private bool IsSteam
		{
			get { return fluidId == 36 || fluidId == 94 || fluidId == 35; } // =FwSatWater || =FwSatSteam || =Superheated
		}

		/// <summary>
		/// returns true if a gas phase databank fluid other than the excluded fluid IDs.
		/// </summary>
		private bool IsFluidDBGas
		{
			get // fluid ID 1 Natural Gas, 2 Air, 3 Nitrogen, 4 Steam, 5 CO2, 16 Argon, 145 Moist Air
			{
				return (fp.phase == "GAS" &&
				        (fluidId != 1 && fluidId != 2 && fluidId != 3 && fluidId != 4 && fluidId != 5 && fluidId != 16 &&
				         fluidId != 145));
			}
		}

		///<summary>
		///returns the temperature to be used at pressure p, which is either t
		///or a temperature adjusted for the saturation conditions of the fluid.
		///</summary>
		private double AdjustTemperatureIfNeeded(double p, double t)
		{
			// it is steam, return superheated steam temperature
			if (fluidId == 35)
				return steamWaterTemperature.AdjustTemperatureForSuperheatedSteam(p, t);
			// it is water, return subcooled water temperature
			if (fluidId == 17)
				return steamWaterTemperature.AdjustTemperatureForWater(p, t);

			// The steam and water ids are handled above because tSatRefEq is null for fluids that
			// are neither water, steam nor databank gas.
			double tsat = tSatRefEq.Calculate(p);

			if (fluidId == 36 || fluidId == 94) // FwSatWater || FwSatSteam
				return tsat;
			// Databank gas below saturation is raised to tsat only when p is at most 97.5% of
			// pcrit; ethane (id 6) is left to its own rule below.
			if (IsFluidDBGas && fluidId != 6 && t < tsat && (p / fp.pcrit) <= 0.975)
				return tsat;
			if (fluidId == 6) // ethane
			{
				// Outside -200 to 760 ethane uses tsat for the whole range, whatever t is.
				if (fp.tmin < -200.0 || fp.tmax > 760.0)
					return tsat;
			}
			return t;
		}

		/// <summary>
		/// Calculate Qm and Qv minimum spans.
		/// </summary>
		public void FindMassVolumetricFlowMinSpan()
		{
			// Get the minimum density to be used on the platform in order to calculate
			// thye maximum flow rate correctly.
			ReynoldsNumberFinder finder = new ReynoldsNumberFinder(fp, pe);

			// Min span uses nominal conditions, not the four-corner envelope used for the maximum.
			double dp = fp.dPMax;
			if (fp.customFluid == null)
			{
				if (fp.phase == "GAS" || fp.phase == "STEAM")
					dp = Math.Min(fp.dPMax, 0.25 * fp.pnom);
				finder.CalcRe(dp, fp.pnom, fp.tnom);
			}
			else
			{
				// Custom gas takes nominal pressure and temperature from index 31 of its tables;
				// custom liquid keeps pnom but takes temperature from index 3.
				double pnom = (fp.customFluid.IsCustomGas)
								  ? fp.customFluid.p[31]
								  : fp.pnom;
				double tnom = (fp.customFluid.IsCustomGas)
								  ? fp.customFluid.t[31]
								  : fp.customFluid.t[3];
				if (fp.customFluid.IsCustomGas)
					dp = Math.Min(fp.dPMax, 0.25 * pnom);
				// Set only on the custom-fluid path.
				finder.IsForMinSpan = true;
				finder.CalculateReForCustomFluid(dp, pnom, tnom, fp.customFluid, fp.customFluidMuForCdCalc);
			}
			// Min span is the nominal flow divided by 1500, e.g. qm 3000 gives 2; the energy min
			// spans below use the same divisor.
			qmMinSpan = finder.qm / 1500;
			// Volumetric span is mass span over nominal density.
			qvMinSpan = qmMinSpan / finder.rho;
		}

		/// <summary>
		/// Needs a water/steam fluid id, since steamWater is created only then.
		/// </summary>
		public double FindEnergyFlowMinSpanForSteam()
		{
			ReynoldsNumberFinder finder = new ReynoldsNumberFinder(fp, pe);

			double dp = Math.Min(fp.dPMax, 0.25 * fp.pnom);

			finder.CalcRe(dp, fp.pnom, fp.tnom);

			// Calculate the enthalpy of superheated steam at Pnom and Tnom
			double h = steamWater.CalcEnthalpySuperheatedSteam(fp.pnom, fp.tnom);

			return finder.qm * h / 1500;
		}

		/// <summary>
		/// Calculates the energy flow min span for water at Pnom and Tnom.
		/// </summary>
		public double FindEnergyFlowMinSpanForWater()
		{
			ReynoldsNumberFinder finder = new ReynoldsNumberFinder(fp, pe);

			double dp = Math.Min(fp.dPMax, 0.25 * fp.pnom);

			finder.CalcRe(dp, fp.pnom, fp.tnom);

			// Calculate the enthalpy of water at the P and T
			double h = steamWater.CalcEnthalpyWater(fp.pnom, fp.tnom);

			return finder.qm * h / 1500;
		}
		///<summary>
		/// Calculates and returns E max for Gas
		///</summary>
		public double CalculateEnergyFlowUpperLimitForNaturalGas(double h)
		{
			// Reads QmfMax, so it throws unless the flow limits were found first.
			return h*QmfMax;
		}

		/// <summary>
		/// Calculates and returns E min for Gas
		/// </summary>
		public double CalculateEnergyFlowMinSpanForNaturalGas(double h)
		{
			ReynoldsNumberFinder finder = new ReynoldsNumberFinder(fp, pe);

			double dp = Math.Min(fp.dPMax, 0.25 * fp.pnom);

			finder.CalcRe(dp, fp.pnom, fp.tnom);
				
			return h*finder.qm / 1500;
		}
		/// <summary>
		/// Mass flow maximum.
		/// </summary>
		public double QmfMax
		{
			get
			{
				if (!isQCalculated)
					throw new MemberAccessException(ExMess);
				return qmf;
			}
		}

		/// <summary>
		/// Qvf is the Q limit as defined by the Annubar platform.
		/// Set by FindMassVolumetricAndEnergyFlowLimits.
		/// </summary>
		public double QvfMax
		{
			get
			{
				if (!isQCalculated)
					throw new MemberAccessException(ExMess);
				return qvf;
			}
		}

		/// <summary>
		/// Energy flow limit, only relavent for steam and water calcs.
		/// </summary>
		public double QefMax
		{
			get
			{
				// Set only for water or steam fluid ids; other fluids always throw here.
				if (!isHCalculated)
					throw new MemberAccessException(ExMess);
				return qef;
			}
		}
	}
}
