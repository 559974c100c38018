/*
 * Base for file readers and writers. Each instance is bound to one file name and carries a logger,
 * an AutoMapper mapper and a configuration for its subclasses. Reads and writes come in two
 * shapes: one works on a single record type, and the other converts between a source and a
 * destination type through the mapper.
 */
using System.Collections.Generic;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.Logger;

namespace DorreLor.Core.DataFile
{
    public abstract class AbstractDataFile : IDataFile
    {
        protected AbstractDataFile(string fileName, ILogger logger, IMapper mapper, IConfiguration configuration)
        {
            FileName = fileName;
            Logger = logger;
            Mapper = mapper;
            Configuration = configuration;
        }

        public string FileName { get; }

        /// <summary>
        /// This is the only settable dependency; the file name, mapper and configuration are fixed
        /// once the constructor has run.
        /// </summary>
        public ILogger Logger { get; set; }

        public IMapper Mapper { get; }

        public IConfiguration Configuration { get; }


        public abstract IEnumerable<T> Read<T>();

        public abstract IEnumerable<TDest> Read<TSource, TDest>();
        public abstract void Write<T>(IEnumerable<T> data);

        public abstract void Write<TSource, TDest>(IEnumerable<TSource> data);
    }
}
