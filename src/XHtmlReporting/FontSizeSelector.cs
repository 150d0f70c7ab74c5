using System;
using System.Collections.Generic;

namespace Galrora.CloudPad.XHtmlReporting
{
    /// <summary>
    /// Provides font-size selection for tag frequency or other
    /// font-size effects in HTML/XHtml output from the data and
    /// a given number of allowable sizes.
    /// </summary>
    public class FontSizeSelector
    {
        /// <summary>
        /// Message format string for out of range value.
        /// </summary>
        public const string ErrorMsg_CountOutOfRange =
            "Count value of {0} is invalid, expected to be between {1} and {2}.";

        /// <summary>
        /// Prepare to select font sizes based on the minimum and maximum counts
        /// from the specified set of data and a number of font sizes that will
        /// span those counts.   Sizes are then a function
        /// of each count's position within that range.
        /// </summary>
        /// <param name="allCounts"></param>
        /// <param name="numberOfFontSizes"></param>
        public FontSizeSelector(
            IEnumerable<int> allCounts,
            int numberOfFontSizes)
        {
            // Pull out min, max counts
            MinCount = Int32.MaxValue;
            // With no counts, MinCount stays Int32.MaxValue and MaxCount stays Int32.MinValue, so
            // MaxCount - MinCount overflows; build the selector from at least one count.
            MaxCount = Int32.MinValue;
            foreach (int count in allCounts)
            {
                if (count < MinCount)
                {
                    MinCount = count;
                }
                if (count > MaxCount)
                {
                    MaxCount = count;
                }
            }
            // A NumberOfFontSizes of 0 makes the decimal division below throw
            // DivideByZeroException.
            NumberOfFontSizes = numberOfFontSizes;

            // Slot length is base on counts, not slots, so that
            // last possible item is still less than cut-off for
            // last slot
            SlotLength = (decimal)(MaxCount - MinCount + 1) / NumberOfFontSizes;
        }

        /// <summary>
        /// Convenience property so that instantiator can refer
        /// to this as the lowest value passed in.
        /// </summary>
        public int MinCount { get; private set; }

        /// <summary>
        /// Convenience property so that instantiator can refer
        /// to this as the highest value passed in.
        /// </summary>
        public int MaxCount { get; private set; }

        /// <summary>
        /// Expected number of font selection tiers available.
        /// </summary>
        public int NumberOfFontSizes { get; private set; }

        /// <summary>
        /// Width of each font size slot across the range of counts.
        /// </summary>
        private decimal SlotLength { get; set; }

        /// <summary>
        /// Returns the font size slot (from 1 to n where n is NumberOfFontSizes) for
        /// the incoming value.
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public int GetFontSize(int count)
        {
            // The bounds come from the counts given to the constructor, so the range is inclusive
            // of both ends.
            if (count < MinCount || count > MaxCount)
            {
                string message =
                    String.Format(ErrorMsg_CountOutOfRange, count, MinCount, MaxCount);
                throw new ArgumentOutOfRangeException(message);
            }
            // With counts from 1 to 10 and 7 sizes, SlotLength is 10/7, about 1.43. A count of 1
            // maps to 1 and a count of 10 maps to truncate(9/1.43)+1 = 7. If all counts are equal,
            // the result is always 1.
            return (int)Math.Truncate((count - MinCount) / SlotLength) + 1;
        }
    }
}
