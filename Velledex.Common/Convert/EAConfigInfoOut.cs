/*
 * Declares two internal enums of numeric identifiers. Neither defines 0, so a default-initialized
 * value names no member.
 */
using System;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.Convert
{
	internal enum PEID
	{
		ID_Minus1 = -1,
		ID_1 = 1,
		ID_2,
		ID_3,
		ID_4,
		ID_5,
		ID_6,
		ID_7
	}

	internal enum PEType
	{
		Type_1 = 1,
		Type_2,
		Type_3,
		Type_4,
		Type_5,
		Type_6,
		Type_7,
		Type_8,
		Type_9,
		Type_12 = 12,
		Type_19 = 19,
		Type_20 = 20,
		Type_21 = 21,
		Type_22 = 22
	}
}
