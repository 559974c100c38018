/*
 * Base for write-only data files. Both read methods return null rather than an empty sequence, so
 * a caller that may hold a writer must check for null before enumerating.
 */
using System.Collections.Generic;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.Logger;

namespace DorreLor.Core.DataFile
{
    public abstract class AbstractDataFileWriter : AbstractDataFile
    {
        protected AbstractDataFileWriter(string fileName, ILogger logger, IMapper mapper, IConfiguration configuration) 
            : base(fileName, logger, mapper, configuration)
        {
        }

        public override IEnumerable<T> Read<T>()
        {
            return null;
        }

        public override IEnumerable<TDest> Read<TSource, TDest>()
        {
            return null;
        }
    }
}
