/*
 * A data file read as model rows or written from them; the two-type forms turn one row type into
 * another.
 */
using System.Collections.Generic;

namespace DorreLor.Core.DataFile
{
    public interface IDataFile
    {
        string FileName { get; }

        IEnumerable<T> Read<T>();

        IEnumerable<TDest> Read<TSource, TDest>();

        void Write<T>(IEnumerable<T> data);

        void Write<TSource, TDest>(IEnumerable<TSource> data);
    }
}
