/*
 * Provides the handler for ReaderApplication entities on the shared repository instance. Its map
 * setup registers three AutoMapper maps: view to entity, entity onto entity, and entity to view,
 * with Id and ReaderApplicationId standing for the same key.
 */
namespace Rocket.Bll
{
    using System;
    using Rocket.Core;
    using Rocket.Data;
    using AutoMapper;
    using Rocket.Bll.Models;

    public class HandlerReaderApplication : BaseHandler<ReaderApplicationView, ReaderApplication>
    {
        public HandlerReaderApplication() : base(RocketRepository<ReaderApplication>.Instance)
        { }

        protected override Type LogPrefix
        {
            get { return this.GetType(); }
        }

        protected override void MapCategories()
        {
            Mapper.CreateMap<ReaderApplicationView, ReaderApplication>()
               .ForMember(dst => dst.ReaderApplicationId, opt => opt.MapFrom(src => src.Id));

            // Ignoring ReaderApplicationId here keeps the destination's key when one entity's
            // values are copied onto another.
            Mapper.CreateMap<ReaderApplication, ReaderApplication>()
                .ForMember(dst => dst.ReaderApplicationId, opt => opt.Ignore());

            Mapper.CreateMap<ReaderApplication, ReaderApplicationView>()
                .ForMember(dst => dst.Id, opt => opt.MapFrom(src => src.ReaderApplicationId))
                .ForMember(dst => dst.Data, opt => opt.MapFrom(src => new AdditionalData()));
        }
    }
}
