/*
 * Base for read-only data files. Both write methods are overridden with empty bodies, so a reader
 * accepts any data and leaves the file untouched.
 */
using System.Collections.Generic;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.Logger;

namespace DorreLor.Core.DataFile
{
    public abstract class AbstractDataFileReader : AbstractDataFile
    {
        protected AbstractDataFileReader(string fileName, ILogger logger, IMapper mapper, IConfiguration configuration) 
            : base(fileName, logger, mapper, configuration)
        {
        }

        public override void Write<T>(IEnumerable<T> data)
        {
        }

        public override void Write<TSource, TDest>(IEnumerable<TSource> data)
        {
        }
    }
}
