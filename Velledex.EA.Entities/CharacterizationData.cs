/*
 * Loads one fluid category's characterization data from the shared flow repository XML into memory
 * and offers lookups over it. The constructor reads four node sets under
 * FlowRepository/GeneralReference/<type>, parsing every number with en-US culture so that decimal
 * points are read the same under any machine locale. It fills the parameter list, the aggregate
 * limits, the equation-of-state list and a symmetric binary interaction matrix. The finder methods
 * then scan those lists linearly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Velledex.EA.Utils;

namespace Velledex.EA.Entities
{
    public class CharacterizationData
    {
        public List<CharacterizationParameter> Params;
        public List<EquationOfStateParameter> EqOfStateParams; 
        /// <summary>
        /// Indexed by zero-based component ids 0..20. After construction every cell is non-null,
        /// and each pair read from the XML is stored symmetrically.
        /// </summary>
        public BinaryInteractionParameter[,] BinaryInteractionParams; 
        public List<AggregateLimit> AggregateLimits; 

        /// <summary>
        /// type must match an element name under GeneralReference. If it matches nothing, every
        /// list stays empty and the matrix holds only default entries.
        /// </summary>
        public CharacterizationData(string type)
        {
            XmlDocument doc = FlowRepositoryXml.Instance.XmlDocument;
            CultureInfo USA = new CultureInfo("en-US");
            Params = new List<CharacterizationParameter>();

            foreach (XmlNode xn in doc.SelectNodes(string.Format("FlowRepository/GeneralReference/{0}/CharacterizationParameters/Parameter", type)))
            {
                Params.Add(new CharacterizationParameter(xn, USA));
            }
            AggregateLimits = new List<AggregateLimit>(); 
            foreach (XmlNode xn in doc.SelectNodes(string.Format("FlowRepository/GeneralReference/{0}/AggregateLimits/AggregateLimit", type)))
            {
                AggregateLimits.Add(new AggregateLimit(xn, USA));
            }
            EqOfStateParams = new List<EquationOfStateParameter>();
            foreach (XmlNode xn in doc.SelectNodes(string.Format("FlowRepository/GeneralReference/{0}/EquationOfStateParameters/Parameter", type)))
            {
                EqOfStateParams.Add(new EquationOfStateParameter(xn, USA));
            }

            BinaryInteractionParams = new BinaryInteractionParameter[21,21]; 
            foreach (XmlNode xn in doc.SelectNodes(string.Format("FlowRepository/GeneralReference/{0}/BinaryInteractionParameters/Parameter", type)))
            {
                // Ids in the XML are one-based, so CIDi=3 and CIDj=5 become indexes 2 and 4. An id
                // outside 1..21 makes the matrix assignment below throw IndexOutOfRangeException.
                int CIDi = int.Parse(xn.Attributes["CIDi"].Value, USA) - 1;
                int CIDj = int.Parse(xn.Attributes["CIDj"].Value, USA) - 1;

                // Both [j,i] and [i,j] reference the same object, so the matrix reads the same
                // either way round. A repeated pair overwrites the earlier entry.
                BinaryInteractionParams[CIDj, CIDi] =
                    BinaryInteractionParams[CIDi, CIDj] =
                    new BinaryInteractionParameter(double.Parse(xn.Attributes["Eij"].Value, USA),
                                                   double.Parse(xn.Attributes["Uij"].Value, USA),
                                                   double.Parse(xn.Attributes["Kij"].Value, USA),
                                                   double.Parse(xn.Attributes["Gij"].Value, USA));
            }

            // Pairs absent from the XML get a default-constructed parameter, so callers indexing
            // the matrix never meet null.
            for (int i = 0; i < 21; i++)
                for (int j = 0; j < 21; j++)
                    if (BinaryInteractionParams[i, j] == null)
                        BinaryInteractionParams[i, j] = new BinaryInteractionParameter();
        }

        /// <summary>
        /// Uses a case-sensitive match and returns the first parameter in XML order with that name,
        /// or the type's default when none matches.
        /// </summary>
        public CharacterizationParameter GetCharacterizationParameterByName(string name)
        {
            return Params.Find(delegate(CharacterizationParameter cp)
                                   {
                                       return cp.Name.Equals(name);
                                   });
        }

        public CharacterizationParameter GetCharacterizationParameterById(int id)
        {
            return Params.Find(delegate(CharacterizationParameter cp)
                                   {
                                       return cp.CID == id;
                                   });
        }

        /// <summary>
        /// Matches on FID instead of CID. Like the other finders it returns the first hit or the
        /// type's default.
        /// </summary>
        public CharacterizationParameter GetCharacterizationParameterByFid(int id)
        {
            return Params.Find(delegate(CharacterizationParameter cp)
                                   {
                                       return cp.FID == id;
                                   });
        }

        /// <summary>
        /// Returns the first limit, in XML order, whose Elems contains id. An id listed under
        /// several limits resolves to the earliest one, and null means no limit covers it.
        /// </summary>
        public AggregateLimit GetAggregateLimitById(int id)
        {
            foreach (AggregateLimit aggLimit in AggregateLimits)
            {
                foreach (int elem in aggLimit.Elems)
                {
                    if (elem == id)
                        return aggLimit;
                }
            }
            return null;
        }   
    }
}
