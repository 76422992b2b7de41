/*
 * Splits a sequence into consecutive, in-order parts of at most partSize items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValteMex.VIM.Data.Linq
{
    public static class DALExtensions
    {
        /// <summary>
        /// Being an iterator, its argument checks run only when the result is first enumerated;
        /// each part re-reads the source from its start through Skip.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Parts<T>(
            this IEnumerable<T> ids,
            int partSize)
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            if (partSize <= 0)
            {
                throw new ArgumentOutOfRangeException("Part size must be 1 or higher.");
            }

            var currentPosition = 0;
            int length = ids.Count();

            while (currentPosition < length)
            {
                // For example, five items with partSize 2 give parts of 2, 2 and 1 items.
                var blockSize = length + currentPosition > partSize
                    ? partSize
                    : length - currentPosition;

                yield return ids
                    .Skip(currentPosition)
                    .Take(blockSize);

                currentPosition += blockSize;
            }
        }
    }
}
