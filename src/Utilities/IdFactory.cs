using System;
using System.Collections.Generic;

namespace Galrora.CloudPad.Utilities
{ /// <summary>
    /// Simple NextId() method that works like an increasing-only IEnumerator
    /// with some basic range checking control.
    /// </summary>
    public class IdFactory
    {
        /// <summary>
        /// Initializes an IdFactory with MaxId of Int32.MaxValue.
        /// GetNextId() will start at 1 and increasing returned values
        /// will be returned until Int32.MaxValue is returned.  At that
        /// point, the next call to GetNextId() will start the cycle over
        /// at 1.
        /// </summary>
        public IdFactory()
            : this(Int32.MaxValue)
        {
        }

        /// <summary>
        /// Initializes an IdFactory with the specified MaxId.
        /// GetNextId() will start at 1 and increasing returned values
        /// will be returned until the maxId is returned.  At that
        /// point, the next call to GetNextId() will start the cycle over
        /// at 1.
        /// </summary>
        /// <param name="maxId">Maximum value that will be returned
        /// to limit Id ranges.</param>
        public IdFactory(int maxId)
        {
            // A maxId of 0 or below is never reached by the counter, which starts at 1, so the
            // wrap never happens and ids keep climbing.
            _maxId = maxId;
            LastId = 0;
        }

        /// <summary>
        /// Returns the maximum Id value before Ids go back to one.
        /// </summary>
        public int MaxId
        {
            get { return _maxId; }
        }


        /// <summary>
        /// Private setter since GetNextId() takes care of advancing
        /// the sequence.  Starts at 0 so that the first Id is 1.
        /// </summary>
        private int LastId { get; set; }

        /// <summary>
        /// Returns the Id value following the previous value returned
        /// unless the previous value was the MaxId, in which case
        /// 1 will be returned.
        /// </summary>
        /// <returns></returns>
        public int GetNextId()
        {
            // With MaxId of 3 the ids run 1, 2, 3, 1, 2, and so on. Resetting to 0 before the
            // increment keeps ++LastId from passing MaxId, so with Int32.MaxValue the counter
            // never overflows.
            if (LastId == _maxId)
            {
                LastId = 0;
            }
            // The pre-increment returns the new value, so the first call after construction or
            // after a wrap returns 1.
            return ++LastId;
        }

        /// <summary>
        /// Value for MaxId property.  Kept as a field as this
        /// is used for range checking.
        /// </summary>
        private readonly int _maxId;
    }
}
