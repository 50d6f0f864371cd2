/*
 * A byte list for one command's reply that forwards every IList member to a private List<byte> and
 * keeps the command number only for error reporting. The indexer getter is the one member with
 * extra behavior. Reading at or past Count throws a CommunicationException carrying
 * UnexpectedResponse and the command number, so a reply shorter than a field's offset surfaces as
 * a protocol error rather than a list exception.
 */
namespace Velledex.EA.HartProtocol.Common
{
    using System.Collections;
    using System.Collections.Generic;
    using Velledex.EA.Entities;

    internal class Response : IList<byte>
    {
        private readonly List<byte> response = new List<byte>();
        private readonly int commandNumber;

        internal Response(int hartCommandNumber)
        {
            this.commandNumber = hartCommandNumber;
        }

        public IEnumerator<byte> GetEnumerator()
        {
            return this.response.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Add(byte item)
        {
            this.response.Add(item);
        }

        public void Clear()
        {
            this.response.Clear();
        }

        public bool Contains(byte item)
        {
            return this.response.Contains(item);
        }

        public void CopyTo(byte[] array, int arrayIndex)
        {
            this.response.CopyTo(array, arrayIndex);
        }

        public bool Remove(byte item)
        {
            return this.response.Remove(item);
        }

        public int Count => this.response.Count;

        public bool IsReadOnly => ((ICollection<byte>)this.response).IsReadOnly;

        public int IndexOf(byte item)
        {
            return this.response.IndexOf(item);
        }

        public void Insert(int index, byte item)
        {
            this.response.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this.response.RemoveAt(index);
        }

        public byte this[int index]
        {
            get
            {
                // Only the upper bound is checked here; a negative index reaches the inner list
                // and gets its own exception. With 10 bytes stored, index 10 throws and index 9
                // returns.
                if (index >= Count)
                {
                    throw new CommunicationException(CommunicationError.UnexpectedResponse, commandNumber);
                }

                return this.response[index];
            }
            // Writes are not translated, so setting at or past Count throws the list's own
            // exception.
            set => this.response[index] = value;
        }
    }
}
