using System;
using System.Collections;
using System.Collections.Generic;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// A fixed-size view of a command's data bytes: an element is written into the request from
    /// StartWrite on and read from the response from StartRead on. Count is the number of request
    /// bytes from StartWrite, at most MaxCount.
    /// </summary>
    internal class DeviceByteList : IList<byte>
    {
        private readonly IList<byte> request;
        private readonly IList<byte> response;

        internal DeviceByteList(IList<byte> request, IList<byte> response)
        {
            this.request = request;
            this.response = response;
            this.StartWrite = 8;
            this.StartRead = 10;
            this.MaxCount = int.MaxValue;
        }

        /// <summary>
        /// Index of the first element in the request; 8, the first data byte, unless set.
        /// </summary>
        public int StartWrite { get; set; }

        /// <summary>
        /// Index of the first element in the response; 10, after response code and status, unless set.
        /// </summary>
        public int StartRead { get; set; }

        public int MaxCount { get; set; }

        public byte this[int index]
        {
            get { return this.response[this.StartRead + index]; }
            set { this.request[this.StartWrite + index] = value; }
        }

        public int Count
        {
            get { return Math.Min(this.MaxCount, this.request.Count - this.StartWrite); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public int IndexOf(byte item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }

            return -1;
        }

        public bool Contains(byte item)
        {
            return this.IndexOf(item) >= 0;
        }

        public void CopyTo(byte[] array, int arrayIndex)
        {
            for (int i = 0; i < this.Count; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        public IEnumerator<byte> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Add(byte item)
        {
            throw new NotSupportedException();
        }

        public void Insert(int index, byte item)
        {
            throw new NotSupportedException();
        }

        public bool Remove(byte item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }
    }
}
