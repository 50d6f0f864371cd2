/*
 * Holds two sets of device settings that compare by value: four alarm and saturation thresholds,
 * and a burst setup made of a command number and a collection of four device-variable slots.
 * BurstConfiguration passes its changes on to an attached IHart3051Smv. Once SetHart supplies an
 * instance that is not in emulation, setting the burst command or the slots first sends the new
 * values to the device and then stores them locally. Until then, or with a null or emulating
 * instance, changes stay local. Both classes override Equals and GetHashCode so that instances
 * compare by their contents.
 */
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velledex.EA.Communication
{
    public class AlarmSaturationLevelsDto
    {
        /// <summary>
        /// The parameterless constructor starts from the fixed defaults set in Init, while the
        /// four-argument constructor sets each level directly and skips Init.
        /// </summary>
        public AlarmSaturationLevelsDto()
        {
            Init();
        }

        public AlarmSaturationLevelsDto(float lowAlarmLevel, float highAlarmLevel, float lowSaturationLevel, float highSaturationLevel)
        {
            LowAlarm = lowAlarmLevel;
            HighAlarm = highAlarmLevel;
            LowSaturation = lowSaturationLevel;
            HighSaturation = highSaturationLevel;
        }

        private void Init()
        {
            HighAlarm = 23f;
            LowAlarm = 3.54f;
            HighSaturation = 20.8f;
            LowSaturation = 3.9f;
        }

        #region Properties
        public float HighAlarm { get; set; }
        public float LowAlarm { get; set; }
        public float HighSaturation { get; set; }
        public float LowSaturation { get; set; }
        #endregion

        /// <summary>
        /// Serves as a hash function for an Object. GetHashCode() 
        /// is suitable for use in hashing algorithms and data structures 
        /// like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        public override int GetHashCode()
        {
            // Example with the defaults: 23 - 3.54 - 20.8 + 3.9 = 2.56, which the cast truncates
            // toward zero to 2. Equal levels always give the same hash, but different levels can
            // also share one.
            return (int)(HighAlarm - LowAlarm - HighSaturation + LowSaturation);
        }

        /// <summary>
        /// Determines whether two Object instances are equal.
        /// </summary>
        /// <param name="obj">The Object to compare with the current Object.</param>
        /// <returns>
        /// true if the specified Object is equal to the current Object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // The exact type check means a subclass instance never equals a base-class instance,
            // even when all four levels match.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            AlarmSaturationLevelsDto other = obj as AlarmSaturationLevelsDto;
            return HighAlarm == other.HighAlarm &&
                HighSaturation == other.HighSaturation &&
                LowAlarm == other.LowAlarm &&
                LowSaturation == other.LowSaturation;
        }
    }

    public class BurstConfiguration
    {
        private BurstCommandNumber burstCommand;
        
        private DeviceVariableCollection burstVariables;

        /// <summary>
        /// Device link used to forward changes. It is null until SetHart is called, and forwarding
        /// is skipped while its Emulation flag is set.
        /// </summary>
        private IHart3051Smv hart;

        public BurstConfiguration()
        {
            Init();
        }

        private void Init()
        {
            // New configurations start with CommadNumber_1 and a newly created slot collection.
            burstCommand = BurstCommandNumber.CommadNumber_1;
            burstVariables = new DeviceVariableCollection();
        }


        #region Properties

        public BurstCommandNumber BurstModeCommand 
        {
            get 
            {
                return burstCommand;
            }
            set
            {
                // Assigning the current value does nothing, so no device command is sent for an
                // unchanged setting. The field is updated only after the device call returns, so
                // an exception there leaves the old command in place.
                if (BurstModeCommand != value)
                {
                    if (hart != null && !hart.Emulation)
                    {
                        hart.SetBurstModeCommandNumber(value);
                    }
                    burstCommand = value;
                }
            }
        }

        /// <summary>
        /// Returns the internal collection itself. SetBurstVariableSlots copies new codes into this
        /// same instance rather than replacing it.
        /// </summary>
        public DeviceVariableCollection BurstVariableSlots
        {
            get
            {
                return burstVariables;
            }
        }


        public void SetBurstVariableSlots(DeviceVariableCollection slots)
        {
            // Passing the collection already held returns without any checks. Otherwise exactly
            // four slots are required: for example, a three-slot collection throws
            // ArgumentException before anything is sent or changed.
            if (burstVariables != slots)
            {
                if (slots == null)
                {
                    throw new ArgumentNullException("slots");
                }
                if (slots.Count != 4)
                {
                    throw new ArgumentException("incorrect count property", "slots");
                }
                if (hart != null && ! hart.Emulation)
                {
                    
                    // The four codes are copied into an array because the device call takes them
                    // in that form.
                    DeviceVariableCode[] deviceVariables = new DeviceVariableCode[4];
                    slots.CopyTo(deviceVariables, 0);
                    hart.SetBurstDeviceVariables(deviceVariables);
                }                
                                        
                // The collection's link is set to null during the copy and restored to the same
                // hart afterwards, so the four element assignments are made with no device
                // attached. The device has already received all four codes in the single call
                // above.
                burstVariables.SetHart(null);
                
                for (int index = 0; index < slots.Count; index++)
                {
                    burstVariables[index] = slots[index];    
                }

                burstVariables.SetHart(hart);
            }
        }   

        #endregion

        /// <summary>
        /// Gives the same device link to this configuration and to its slot collection. Passing
        /// null detaches both, after which changes stay local.
        /// </summary>
        internal void SetHart(IHart3051Smv commonHart)
        {
            hart = commonHart;
            burstVariables.SetHart(commonHart);
        }

        /// <summary>
        /// Determines whether two Object instances are equal.
        /// </summary>
        /// <param name="obj">The Object to compare with the current Object.</param>
        /// <returns>
        /// true if the specified Object is equal to the current Object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (GetType() != obj.GetType())
            {
                return false;
            }

            BurstConfiguration other = (BurstConfiguration)obj;
            // Two configurations are equal when their command numbers match and their slot
            // collections have the same count and the same codes in the same order, compared as
            // integers. Two null collections also count as equal.
            if (other.BurstModeCommand == BurstModeCommand)
            {
                DeviceVariableCollection otherBurstVariableSlots = other.BurstVariableSlots;
                if (otherBurstVariableSlots == null && BurstVariableSlots == null)
                {
                    return true;
                }
                else
                {
                    if (otherBurstVariableSlots != null && BurstVariableSlots != null)
                    {
                        if (otherBurstVariableSlots.Count == BurstVariableSlots.Count)
                        {
                            // Slot contents are compared slot by slot.
                            for (int index = 0; index < BurstVariableSlots.Count; index++)
                            {
                                if ((int)otherBurstVariableSlots[index] != (int)BurstVariableSlots[index])
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Example: a command whose integer value is 1, with four slots coded 2, 0, 5 and 1,
            // gives 1 * 4 = 4, then 4 + 1*2 + 2*0 + 3*5 + 4*1 = 25. Weighting each slot by its
            // position usually gives swapped slots different hashes, and equal configurations
            // always hash the same.
            int itemValue = (int)BurstModeCommand;

            if (burstVariables != null)
            {
                itemValue *= burstVariables.Count;
                for (int index = 0; index < burstVariables.Count; index++)
                {
                    itemValue = itemValue + (index + 1) * (int)burstVariables[index];
                }
            }
            return itemValue;
        }
    }
}
