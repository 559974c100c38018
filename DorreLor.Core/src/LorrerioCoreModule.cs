/*
 * Registers the core services with Autofac. The logger, configuration, mapper and loader are
 * shared single instances; the file reader and the response parser are made anew for each
 * dependent.
 */
using System;
using System.IO;
using Autofac;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.DataFile;
using DorreLor.Core.DataFile.DtoModels;
using DorreLor.Core.Logger;
using DorreLor.Core.Models;
using DorreLor.Core.ResponseParsers;

namespace DorreLor.Core
{
    public class LorrerioCoreModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<Logger.Logger>().As<ILogger>().SingleInstance();
            // settings.json ships next to the program.
            builder.Register(c => JsonConfiguration.Load(Path.Combine(AppContext.BaseDirectory, "settings.json")))
                .As<IConfiguration>().SingleInstance();
            builder.RegisterType<CommandFileReader>().As<ICommandFileReader>();
            // The mapper holds only the DescModel to TextHeaderCommandModel map, which header
            // loads need; the other loads read rows of the model type itself.
            builder.Register(c => new MapperConfiguration(cfg => cfg.CreateMap<DescModel, TextHeaderCommandModel>())
                .CreateMapper()).As<IMapper>().SingleInstance();
            builder.RegisterType<ReceiptReportResponseParser>().As<IResponseParser>();
            // Because there is one loader, its cashier processors survive from one resolution to
            // the next.
            builder.RegisterType<Loader>().As<ILoader>().SingleInstance();
        }
    }
}
