/*
 * Carries the new fluid id for a fluid-id-changed event; the value is fixed at construction and
 * read-only.
 */
using System;


namespace Velledex.EA.Entities
{
    public class FluidIdChangedEventArgs : EventArgs
    {
        private readonly int fluidId;

        public FluidIdChangedEventArgs(int fluidId)
        {
            this.fluidId = fluidId;
        }

        public int FluidId
        {
            get { return fluidId; }
        }
    }
}
