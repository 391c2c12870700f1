/*
 * Provides the handler for Question entities on the shared repository instance and registers the
 * AutoMapper maps that convert between Question and QuestionView.
 */
namespace Rocket.Bll
{
    using System;
    using Rocket.Core;
    using Rocket.Data;
    using AutoMapper;
    using Bll.Models;

    public class HandlerQuestion : BaseHandler<QuestionView, Question>
    {
        public HandlerQuestion() : base(RocketRepository<Question>.Instance)
        { }

        protected override Type LogPrefix
        {
            get { return this.GetType(); }
        }

        protected override void MapCategories()
        {
            Mapper.CreateMap<QuestionView, Question>()
                .ForMember(dst => dst.QuestionId, opt => opt.MapFrom(src => src.Id));

            // The entity-to-entity map ignores QuestionId, so copying one Question onto another
            // keeps the target's key.
            Mapper.CreateMap<Question, Question>()
                .ForMember(dst => dst.QuestionId, opt => opt.Ignore());

            Mapper.CreateMap<Question, QuestionView>()
                .ForMember(dst => dst.Id, opt => opt.MapFrom(src => src.QuestionId))
                .ForMember(dst => dst.Data, opt => opt.MapFrom(src => new AdditionalData()));
        }
    }
}
