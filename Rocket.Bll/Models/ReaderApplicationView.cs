/*
 * Holds a reader application for display: its Code, which HandlerReaderApplicationQuestion uses to
 * select questions, its name and a list of question views.
 */
namespace Rocket.Bll.Models
{
    using System.Collections.Generic;
    using Core;

    public class ReaderApplicationView : BaseObject
    {
        private string _Code;
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The field is not initialised, so QuestionList is null until it is assigned.
        /// </summary>
        private List<ReaderApplicationQuestionView> _QuestionList;
        public List<ReaderApplicationQuestionView> QuestionList
        {
            get { return _QuestionList; }
            set { _QuestionList = value; }
        }
    }
}
