using System;

namespace Velledex.EA.Entities.PrimaryElementHelpers
{
	/// <summary>
	/// This class defines static methods that may be called
	/// to get the proper toolkit PrimaryElementId value based on
	/// the settings of a PeFlowRepositoryData object, and back.
	/// </summary>
	public static class PeToolkitRepMap
	{
		#region interface

		/// <summary>
		/// See description
		/// </summary>
		/// <param name="pe"></param>
		/// <returns></returns>
		public static PrimaryElementID GetToolkitId(PeFlowRepositoryData pe)
		{
			// Stays NullId whenever the category, type or index matches no branch, so callers must
			// check for NullId rather than expect an exception.
			PrimaryElementID id = PrimaryElementID.NullId;

			// This may look a little confusing because the main branchs for the
			// categories are not sequentially numbered in the repository.
			switch (pe.CategoryId)
			{
				case 1:
					if (pe.TypeId <= 7)
					{
						id = ((PrimaryElementID)pe.TypeId);
					}
					else
					{
						// Types above 7 continue after the other ranges, so type 8 gives 77. The
						// reverse map subtracts 69 for 76 to 83.
						id = ((PrimaryElementID)(pe.TypeId + 69));
					}

					break;

				case 2:
					switch (pe.TypeId)
					{
						case 1:
							// The index sign is ignored here and in the other Math.Abs cases, so
							// indexes 2 and -2 map alike: type 1 index 2 gives 9.
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 7));
							break;

						case 2:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 12));
							break;

						case 3:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 17));
							break;

						case 4:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 22));
							break;

						case 5:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 27));
							break;

						case 6:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 32));
							break;

						case 7:
							switch (Math.Abs(pe.ID))
							{
								case 1:
									id = PrimaryElementID.Orifice1195Standard;
									break;

								case 2:
									id = PrimaryElementID.Orifice1195SocketWeldThreadedBody;
									break;

								case 3:
									id = PrimaryElementID.Orifice1195CalibratedCd;
									break;

								case 4:
									id = PrimaryElementID.Orifice1195CdwCalibrationFactor;
									break;
							}

							break;

						case 8:
							// Unlike its neighbours this uses the raw index, so a negative index
							// in type 8 leaves NullId.
							switch (pe.ID)
							{
								case 1:
									id = PrimaryElementID.GostOrificeFlangeType;
									break;

								case 2:
									id = PrimaryElementID.GostOrificeCornerType;
									break;

								case 3:
									id = PrimaryElementID.GostOrificeDd2Tap;
									break;
							}

							break;

						case 19:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 37));
							break;

						case 20:
							// Indexes 1 to 3 give 40 to 42 and index 4 gives OrificeConstantCd.
							// Any other index adds 38 to its absolute value, so 5 gives 43 and -1
							// gives 39.
							if (pe.ID >= 1 && pe.ID < 4)
							{
								id = ((PrimaryElementID)(pe.ID + 39));
							}
							else if (pe.ID == 4)
							{
								id = PrimaryElementID.OrificeConstantCd;
							}
							else 
							{
								id = ((PrimaryElementID)(Math.Abs(pe.ID) + 38));
							}

							break;

						case 21:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 42));
							break;

						case 22:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 49));
							break;
					}

					break;

				case 3:
					switch (pe.TypeId)
					{
						case 1:
							id = PrimaryElementID.ConditioningOrifice405C;
							break;

						case 2:
							id = ((PrimaryElementID)(Math.Abs(pe.ID) + 52));
							break;

						case 3:
							// No Math.Abs here, so index 1 gives 87 and index 2 gives 88, matching
							// the two ProcessMeter9295 cases in the reverse map.
							id = ((PrimaryElementID)(pe.ID + 86));
							break;
					}

					break;

				case 4:
					// This is another oddball category of association
					switch (pe.TypeId)
					{
						case 1:
							id = PrimaryElementID.VenturiAsmeRoughWeldInlet;
							break;

						case 6:
							id = PrimaryElementID.VenturiIsoAsCastInlet;
							break;

						case 3:
							id = PrimaryElementID.VenturiIsoRoughWeldInlet;
							break;

						default:
							// Types not listed add 55, so type 2 gives 57. The index is ignored
							// throughout categories 4 to 6.
							id = ((PrimaryElementID)(pe.TypeId + 55));
							break;
					}
					
					break;

				// This could likewise be done more consistantly
				// if the type values were arranged differently.
				case 5:
					if(pe.TypeId == 6)
					{
						id = PrimaryElementID.NozzleIsoNozzleVenturi;
					}
					else
					{
						id = ((PrimaryElementID)(pe.TypeId + 63));
					}

					break;

				// This is another more consistant switch because
				// the type ids used in the repository are consecutive.
				case 6:
					// Type 1 gives 69 and type 7 gives 75.
					id = ((PrimaryElementID)(pe.TypeId + 68));
					break;
			}

			return id;
		}

		/// <summary>
		/// See description
		/// </summary>
		/// <param name="toolkitId"></param>
		/// <returns></returns>
		public static PeFlowRepositoryData GetFlowRepositoryData(PrimaryElementID toolkitId)
		{
			PeFlowRepositoryData pe = null;

			// Zero and negative ids, NullId among them, fall through and return null.
			if((int)toolkitId > 0)
			{
				if((int)toolkitId <= 7)
				{
					// Category 1 types 1 - 7
					pe = new PeFlowRepositoryData(1, (Int32)toolkitId, 1);
				}
				else if((int)toolkitId <= 12)
				{
					// Category 2 subcategory 1
					pe = new PeFlowRepositoryData(2, 1, (Int32)toolkitId - 7);
				}
				else if((int)toolkitId <= 17)
				{
					int category = 2;

					// Category 2 subcategory 2
					pe = new PeFlowRepositoryData(category, 2, (Int32)toolkitId - 12);
				}
				else if((int)toolkitId <= 51 || toolkitId == PrimaryElementID.Orifice1195SocketWeldThreadedBody)
				{
					int category = 2;

					// Category 2 subcategory 3
					if((int)toolkitId < 22)
					{
						pe = new PeFlowRepositoryData(category, 3, (Int32)toolkitId - 17);
					}
					else if(toolkitId == PrimaryElementID.OrificeConstantCd)
					{
						pe = new PeFlowRepositoryData(category, 20, 4);
					}
					// Category 2 subcategory 4
					else if((int)toolkitId <= 27)
					{
						pe = new PeFlowRepositoryData(category, 4, (Int32)toolkitId - 22);
					}
					// Category 2 subcategory 5 
					else if((int)toolkitId <= 32)
					{
						pe = new PeFlowRepositoryData(category, 5, (Int32)toolkitId - 27);
					}
					// Category 2 subcategory 6 
					else if((int)toolkitId <= 34)
					{
						pe = new PeFlowRepositoryData(category, 6, (Int32)toolkitId - 32);
					}
					// Category 2 subcategory 7 
					else if((int)toolkitId <= 37 || toolkitId == PrimaryElementID.Orifice1195SocketWeldThreadedBody)
					{
						// Only the four Orifice1195 ids produce a result. Any other id in this
						// range leaves pe null.
						int index = 7;

						switch(toolkitId)
						{
							case(PrimaryElementID.Orifice1195Standard):
							{
								pe = new PeFlowRepositoryData(category, index, 1);
							}
							break;

							case(PrimaryElementID.Orifice1195CalibratedCd):
							{
								pe = new PeFlowRepositoryData(category, index, 3);
							}
							break;

							case(PrimaryElementID.Orifice1195CdwCalibrationFactor):
							{
								pe = new PeFlowRepositoryData(category, index, 4);
							}
							break;

							case(PrimaryElementID.Orifice1195SocketWeldThreadedBody):
							{
								pe = new PeFlowRepositoryData(category, index, 2);
							}
							break;
						}
					}
					// Category 2 subcategory 19
					else if((int)toolkitId <= 39)
					{
						pe = new PeFlowRepositoryData(category, 19, (Int32)toolkitId - 37);
					}
					// Category 2 subcategory 20
					else if((int)toolkitId <= 42)
					{
						int index = (Int32)toolkitId - 39;

						// Within 40 to 42, an index of 1 is stored as -1 unless the id is
						// Orifice2_12_8DStandard.
						if(index == 1 && toolkitId != PrimaryElementID.Orifice2_12_8DStandard)
						{
							index = -1;
						}
						pe = new PeFlowRepositoryData(category, 20, index);
					}
					// Category 2 subcategory 20, ASME drain/vent hole (indexes 5 to 7)
					else if((int)toolkitId <= 45)
					{
						pe = new PeFlowRepositoryData(category, 20, (Int32)toolkitId - 38);
					}
					// Category 2 subcategory 21
					else if((int)toolkitId <= 49)
					{
						pe = new PeFlowRepositoryData(category, 21, (Int32)toolkitId - 42);
					}
					// Category 2 subcategory 22
					else
					{
						pe = new PeFlowRepositoryData(category, 22, (Int32)toolkitId - 49);
					}
				}
				// PRIMARY ELEMENT Conditioning Orifice
				else if((int)toolkitId <= 55)
				{
					int category = 3;

					// Category 3 subcategory 1
					if(toolkitId == PrimaryElementID.ConditioningOrifice405C)
					{
						// An index of -1 is stored where the forward map ignores the index.
						pe = new PeFlowRepositoryData(category, 1, -1);
					}
					// Category 3 subcategory 2
					else
					{
						pe = new PeFlowRepositoryData(category, 2, (Int32)toolkitId - 52);
					}

				}
				else if((int)toolkitId <= 63)
				{
					if(toolkitId == PrimaryElementID.NozzleIsoNozzleVenturi)
					{
						// This is the Nozzle default
						pe = new PeFlowRepositoryData(5, 6, -1);
					}
					else
					{
						int category = 4;

						switch(toolkitId)
						{
							// This is a discontinuity in toolkit set
							case(PrimaryElementID.VenturiIsoAsCastInlet):
							{
								pe = new PeFlowRepositoryData(category, 6, -1);
							}
							break;

							// This is a discontinuity in toolkit set
							case(PrimaryElementID.VenturiIsoRoughWeldInlet):
							{
								pe = new PeFlowRepositoryData(category, 3, -1);
							}
							break;

							default:
							{
								// For example, id 57 gives category 4 type 2 with index -1. The
								// two cases above are the ids whose types break this offset.
								pe = new PeFlowRepositoryData(category, (Int32)toolkitId - 55, -1);
							}
							break;
						}
					}
				}
				else if((int)toolkitId <= 68)
				{
					// Category 5
					pe = new PeFlowRepositoryData(5, (Int32)toolkitId - 63, -1);
				}
				else if((int)toolkitId <= 75)
				{
					// Category 6
					pe = new PeFlowRepositoryData(6, (Int32)toolkitId - 68, -1);
				}
				else if(toolkitId == PrimaryElementID.VenturiAsmeRoughWeldInlet)
				{
					// This is a discontinuity in toolkit set
					pe = new PeFlowRepositoryData(4, 1, -1);
				}
				else if((int)toolkitId <= 83)
				{
					// Category 1 remaining types
					pe = new PeFlowRepositoryData(1, (Int32)toolkitId - 69, 1);
				}
				else if((int)toolkitId <= 85)
				{
					// category 2 subcategory 8
					pe = new PeFlowRepositoryData(2, 8, (Int32)toolkitId - 83);
				}
				else if(toolkitId == PrimaryElementID.GostOrificeDd2Tap)
				{
					// category 2 subcategory 8 (subtype 3)
					pe = new PeFlowRepositoryData(2, 8, 3);
				}
				else if(toolkitId == PrimaryElementID.ProcessMeter9295StandardBeta)
				{
					// category 3 subcategory 3 subtype 1
					pe = new PeFlowRepositoryData(3, 3, 1);
				}
				else if(toolkitId == PrimaryElementID.ProcessMeter9295CustomBeta)
				{
					// category 3 subcategory 3 subtype 2
					pe = new PeFlowRepositoryData(3, 3, 2);
				}
			}

			// Null when the id falls in no range or named case.
			return pe;
		}

		#endregion
	}
}
