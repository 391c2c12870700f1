/*
 * Handles ReaderApplicationQuestion entities for one reader application code. The code passed to
 * the constructor filters GetAll, which asks the repository only for rows whose application Code
 * matches and then maps them to views. The maps store the extra data as text on the entity and
 * hand it to AdditionalData.Resolve for the view.
 */
namespace Rocket.Bll
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Rocket.Core;
    using Rocket.Data;
    using AutoMapper;
    using Rocket.Bll.Models;
    
    public class HandlerReaderApplicationQuestion : BaseHandler<ReaderApplicationQuestionView, ReaderApplicationQuestion>
    {
        /// <summary>
        /// The only constructor overwrites this default with its argument, null included.
        /// </summary>
        private string _appCode = "000";

        public HandlerReaderApplicationQuestion(string appCode) : base(RocketRepository<ReaderApplicationQuestion>.Instance)
        {
            _appCode = appCode;
        }

        protected override Type LogPrefix
        {
            get { return this.GetType(); }
        }

        public override List<ReaderApplicationQuestionView> GetAll()
        {
            // The predicate compares the linked ReaderApplication's Code with the code given at
            // construction.
            var list = Repository.GetAll(x => x.ReaderApplication.Code == _appCode);

            return Mapper.Map<IList<ReaderApplicationQuestion>, List<ReaderApplicationQuestionView>>(list);
        }

        protected override void MapCategories()
        {
            Mapper.CreateMap<ReaderApplicationQuestionView, ReaderApplicationQuestion>()
                .ForMember(dst => dst.Question, opt => opt.Ignore())
                .ForMember(dst => dst.ApplicationQuestionId, opt => opt.MapFrom(src => src.Id))
                .ForMember(dst => dst.QuestionId, opt => opt.MapFrom(src => src.QuestionId))
                .ForMember(dst => dst.AdditionalData, opt => opt.MapFrom(src => src.Data != null ? src.Data.ToString() : ""));

            Mapper.CreateMap<ReaderApplicationQuestion, ReaderApplicationQuestion>()
                .ForMember(dst => dst.ApplicationQuestionId, opt => opt.Ignore());

            Mapper.CreateMap<ReaderApplicationQuestion, ReaderApplicationQuestionView>()
                .ForMember(dst => dst.Id, opt => opt.MapFrom(src => src.ApplicationQuestionId))
                .ForMember(dst => dst.Data, opt => opt.MapFrom(src => AdditionalData.Resolve(src.AdditionalData)))
                .ForMember(dst => dst.QuestionText, opt => opt.MapFrom(src => src.Question.Text));
        }
    }
}
