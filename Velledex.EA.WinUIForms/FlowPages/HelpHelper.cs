/*
 * Maps a primary element's Category, Type and sometimes Id to a help page key made of "PE" plus a
 * code, usually followed by the unitStandard suffix. GetHelpPageForPeNode works from a tree node's
 * PETag. GetHelpForPe works from a PrimaryElement and hands categories 1, 2, 4 and 5 to private
 * per-category helpers. Both start from "PE1" and return it when no branch matches. Some keys are
 * fixed and never take the suffix, and the two public methods can give different keys for the same
 * category and type.
 */
using System.Globalization;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages
{
    class HelpHelper
    {
        /// <summary>
        /// Fallback key returned whenever no branch matches; it carries no unit suffix.
        /// </summary>
        private static string defaultPeHelp = "PE1";

        /// <summary>
        /// Example: Category 2, Type 6 with suffix S gives "PE9S"; Category 9 matches no case and
        /// gives "PE1".
        /// </summary>
        public static string GetHelpPageForPeNode(PETag nodeTag, string unitStandard)
        {
            string helpIndex = defaultPeHelp;
            int category = nodeTag.Category;
            switch (category)
            {
                case 1:
                    helpIndex = "PE2" + unitStandard;
                    break;

                case 3:
                    {
                        // Type 3 gives the fixed key "PE43"; types other than 2 and 3 fall to
                        // "PE4" plus the suffix.
                        if (nodeTag.Type == 2)
                            helpIndex = "PE5" + unitStandard;
                        else
                            if (nodeTag.Type == 3)
                                helpIndex = "PE43";
                            else
                                helpIndex = "PE4" + unitStandard;
                    }
                    break;

                case 2:
                    {
                        int userTableType = nodeTag.Type;
                        switch (userTableType)
                        {
                            case 7:
                                helpIndex = "PE1B";
                                break;
                            case 8:
                                helpIndex = "PE36" + unitStandard;
                                break;
                            case 3:
                                helpIndex = "PE8" + unitStandard;
                                break;
                            case 6:
                                helpIndex = "PE9" + unitStandard;
                                break;
                            case 1:
                                helpIndex = "PE10" + unitStandard;
                                break;
                            case 19:
                                helpIndex = "PE11" + unitStandard;
                                break;
                            case 20:
                                helpIndex = "PE1F";
                                break;
                            // Any other table type in category 2 gets the fixed "PE1A" rather than
                            // the general default.
                            default:
                                helpIndex = "PE1A";
                                break;
                        }
                    }
                    break;

                // Categories 4 to 7 map to fixed keys without the suffix, whereas GetHelpForPe
                // refines them by Type.
                case 4:
                    helpIndex = "PE1C";
                    break;
                case 5:
                    helpIndex = "PE1D";
                    break;
                case 6:
                    helpIndex = "PE1E";
                    break;
                case 7:
                    helpIndex = "PE1G";
                    break;
            }
            return helpIndex;
        }

        public static string GetHelpForPe(PrimaryElement pe, string unitStandard)
        {
            string helpIndex = defaultPeHelp;
            // Checks run in order and the first match wins. A Type 22 element in category 2, 4, 5,
            // 6 or 7, or in category 3 outside the cases above, therefore gets "PE6" before any
            // category helper is reached.
            if (pe.Category == 1)
            {
                helpIndex = GetHelpForAnnubar(pe, unitStandard);
            }
            else
                if (pe.Category == 3 && pe.Type == 1 && pe.Id == -1)
                {
                    // Reached only for Id -1; a category 3, Type 1 element with any other Id ends
                    // with the default "PE1".
                    helpIndex = "PE4" + unitStandard;
                }
                else
                    if (pe.Category == 3 && pe.Type == 2)
                    {
                        helpIndex = "PE5" + unitStandard;
                    }
                    else
                        if (pe.Category == 3 && pe.Type == 3)
                        {
                            // Id 2 picks "PE42"; every other Id picks "PE41".
                            if (pe.Id == 2)
                                helpIndex = "PE42" + unitStandard;
                            else
                                helpIndex = "PE41" + unitStandard;
                        }
                        else
                            if (pe.Type == 22)
                            {
                                helpIndex = "PE6" + unitStandard;
                            }
                            else if (pe.Category == 2)
                            {
                                // The helpers receive the current key, still "PE1" here, and
                                // return it unchanged for types they do not list.
                                helpIndex = GetHelpForOrificePlate(pe, unitStandard, helpIndex);
                            }
                            else if (pe.Category == 4)
                            {
                                helpIndex = GetHelpForVenturi(pe, unitStandard, helpIndex);
                            }
                            else if (pe.Category == 5)
                            {
                                helpIndex = GetHelpForNozzle(pe, unitStandard, helpIndex);
                            }
                            else if (pe.Category == 6 && pe.Type == 1)
                            {
                                helpIndex = "PE26" + unitStandard;
                            }
                            else if (pe.Category == 6 && pe.Type == 2)
                            {
                                helpIndex = "PE23" + unitStandard;
                            }
                            else if ((pe.Category == 6 && (pe.Type == 3 || pe.Type == 5)))
                            {
                                // Types 3 and 5 share the same page.
                                helpIndex = "PE24" + unitStandard;
                            }
                            else if (pe.Category == 6 && pe.Type == 4)
                            {
                                helpIndex = "PE33" + unitStandard;
                            }
                            else if (pe.Category == 7 && pe.Type == 1)
                            {
                                helpIndex = "PE25" + unitStandard;
                            }
                            else if (pe.Category == 7 && pe.Type == 2)
                            {
                                helpIndex = "PE45" + unitStandard;
                            }

            // Unmatched combinations, such as category 6 with Type 6 or any category above 7,
            // return "PE1".
            return helpIndex;
        }

        private static string GetHelpForNozzle(PrimaryElement pe, string unitStandard, string helpIndex)
        {
            // Called only for category 5, so the Category checks below always hold. Types 6, 2, 1,
            // 3 and 5 map to PE18, PE19, PE20, PE21 and PE38, while Type 4 or any other keeps the
            // incoming key.
            if (pe.Type == 6)
            {
                helpIndex = "PE18" + unitStandard;
            }
            else if (pe.Category == 5 && pe.Type == 2)
            {
                helpIndex = "PE19" + unitStandard;
            }
            else if (pe.Category == 5 && pe.Type == 1)
            {
                helpIndex = "PE20" + unitStandard;
            }
            else if (pe.Category == 5 && pe.Type == 3)
            {
                helpIndex = "PE21" + unitStandard;
            }
            else if (pe.Type == 5)
            {
                helpIndex = "PE38" + unitStandard;
            }
            return helpIndex;
        }

        private static string GetHelpForVenturi(PrimaryElement pe, string unitStandard, string helpIndex)
        {
            // Unlisted types keep the incoming key.
            switch (pe.Type)
            {
                case 1:
                    helpIndex = "PE27" + unitStandard;
                    break;
                case 2:
                    helpIndex = "PE14" + unitStandard;
                    break;
                case 3:
                    helpIndex = "PE17" + unitStandard;
                    break;
                case 4:
                    // Type 4 gets "PE13" only when Id is at most 1; larger Ids keep the incoming
                    // key.
                    if (pe.Id <= 1)
                        helpIndex = "PE13" + unitStandard;
                    break;
                case 5:
                    helpIndex = "PE15" + unitStandard;
                    break;
                case 6:
                    helpIndex = "PE16" + unitStandard;
                    break;
                case 7:
                    helpIndex = "PE39" + unitStandard;
                    break;
                case 8:
                    helpIndex = "PE37" + unitStandard;
                    break;
            }
            return helpIndex;
        }

        private static string GetHelpForOrificePlate(PrimaryElement pe, string unitStandard, string helpIndex)
        {
            // Type 7 gives "PE7", or "PE7A" for Id 4, with no unit suffix.
            if (pe.Type == 7)
            {
                helpIndex = "PE7";
                if (pe.Id == 4)
                    helpIndex += "A";
            }
            else if (pe.Type == 8)
            {
                helpIndex = "PE36" + unitStandard;
            }
            else if (pe.Type >= 3 && pe.Type <= 5)
            {
                // Types 3, 4 and 5 share "PE8".
                helpIndex = "PE8" + unitStandard;
            }
            else if (pe.Type == 6)
            {
                helpIndex = "PE9" + unitStandard;
            }
            else if (pe.Type == 1)
            {
                helpIndex = "PE10" + unitStandard;
            }
            else if (pe.Type == 19)
            {
                // The "A" goes before the suffix: Id 2 with suffix S gives "PE11AS", and other Ids
                // give "PE11S".
                helpIndex = "PE11";
                if (pe.Id == 2)
                    helpIndex += "A";
                helpIndex += unitStandard;
            }
            else if (pe.Type == 20)
            {
                // Ids 1, 2, 4 and 5 to 7 choose PE12, PE30, PE31 and PE40; Id 3 or any other keeps
                // the incoming key.
                if (pe.Id == 1)
                    helpIndex = "PE12" + unitStandard;
                else if (pe.Id == 2)
                    helpIndex = "PE30" + unitStandard;
                else if (pe.Id == 4)
                    helpIndex = "PE31" + unitStandard;
                else if (pe.Id >= 5 && pe.Id <= 7)
                    helpIndex = "PE40" + unitStandard;
            }
            return helpIndex;
        }

        private static string GetHelpForAnnubar(PrimaryElement pe, string unitStandard)
        {
            string retVal;
            // Types 1, 2 and 5 have their own keys; every other type builds "PE" plus a page
            // number.
            if (pe.Type == 1)
            {
                retVal = "PE2" + unitStandard;
            }
            else
                if (pe.Type == 2)
                {
                    retVal = "PE2A" + unitStandard;
                }
                else
                    if (pe.Type == 5)
                    {
                        retVal = "PE3A" + unitStandard;
                    }
                    else
                    {
                        int index;
                        // Types 1 and 2 were handled above, so this branch only catches Type 0 or
                        // negative values, which yield "PE2".
                        if (pe.Type < 3)
                        {
                            index = 2;
                        }
                        else
                            if (pe.Type == 3)
                            {
                                index = 32;
                            }
                            else
                                if (pe.Type == 9)
                                {
                                    index = 34;
                                }
                                else
                                    if (pe.Type == 12)
                                    {
                                        index = 35;
                                    }
                                    else
                                    {
                                        // Type 4 and any type above 3 other than 5, 9 and 12 use
                                        // page 3. For example, Type 9 with suffix S gives "PE34S"
                                        // and Type 4 gives "PE3S".
                                        index = 3;
                                    }
                        // The invariant culture formats the number the same way whatever the
                        // user's regional settings.
                        retVal = "PE" + index.ToString(CultureInfo.InvariantCulture) + unitStandard;
                    }
            return retVal;
        }
    }
}
