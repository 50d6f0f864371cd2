/*
 * Keeps a list of composition points and reads a point's content by its Fid. Clone copies the list
 * but shares the point objects, so editing a point through one copy changes the other.
 */
namespace Velledex.Common.Calc
{
    using System;
    using System.Collections.Generic;

    public class CompositionData: System.ICloneable
    {
        #region Members
        public List<CompositionPoint> Data;
        #endregion

        #region Constructors & Destructor

        public CompositionData()
        {
            Data = new List<CompositionPoint>();
        }

        private CompositionData(CompositionData src)
            : this()
        {
            Data.AddRange(src.Data);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Scans in list order and returns the first point whose Fid, not Id, equals id. A null
        /// list or no match gives 0, so a missing component reads the same as zero content.
        /// </summary>
        public double GetContentById(int id)
        {
            if (Data == null)
                return 0;

            foreach (CompositionPoint d in Data)
            {
                if (d.Fid == id)
                    return d.Content;
            }
            return 0;
        }

        public void Clear()
        {
            if (Data != null)
            {
                Data.Clear();         
            }
        }
        #endregion

        public class CompositionPoint: IComparable
        {
            #region Members
            public int Id;

            public int Fid;

            public double Content;

            public double IdealHeatingValue;

            public double MolecularWeight;
            #endregion

            /// <summary>
            /// Orders points by the text of their Id, so Id 10 sorts before Id 9. An argument that
            /// is not a CompositionPoint makes the cast throw.
            /// </summary>
            int IComparable.CompareTo(object obj)
            {
                CompositionPoint cObj = (CompositionPoint)obj;
                return String.Compare(Id.ToString(), cObj.Id.ToString());
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            return new CompositionData(this);
        }
        #endregion
    }        
    }
