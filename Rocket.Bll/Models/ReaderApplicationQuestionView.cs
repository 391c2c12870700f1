/*
 * Holds one question step within a reader application: its display text, ids, order, answer
 * source, validation kind and flow flags. The two enums name the accepted answer sources and
 * validation kinds. Attributes mark the id fields with ShowInGrid(false) and limit Sequence to a
 * range.
 */
namespace Rocket.Bll.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Core;
    using Core.Common;

    public class ReaderApplicationQuestionView : BaseObject
    {
        /// <summary>
        /// Filled from the linked Question's Text by the entity-to-view map in
        /// HandlerReaderApplicationQuestion.
        /// </summary>
        private string _QuestionText;
        public string QuestionText
        {
            get { return _QuestionText; }
            set { _QuestionText = value; }
        }

        private int _ReaderApplicationId;
        
        [ShowInGrid(false)]
        public int ReaderApplicationId
        {
            get { return _ReaderApplicationId; }
            set { _ReaderApplicationId = value; }
        }

        private int _QuestionId;
        
        [ShowInGrid(false)]        
        public int QuestionId
        {
            get { return _QuestionId; }
            set { _QuestionId = value; }
        }

        private int _Sequence;
        
        /// <summary>
        /// Range(1, 5) reports values outside 1 to 5 as invalid when data-annotation validation
        /// runs. The unset default of 0 therefore fails.
        /// </summary>
        [Range(1, 5)]         
        public int Sequence
        {
            get { return _Sequence; }
            set { _Sequence = value; }
        }

        /// <summary>
        /// An unset value is TagData, the member numbered 0.
        /// </summary>
        private AcceptedAnswerCodes _AcceptedAnswerCode;
        public AcceptedAnswerCodes AcceptedAnswerCode
        {
            get { return _AcceptedAnswerCode; }
            set { _AcceptedAnswerCode = value; }
        }

        private bool _IsLastQuestion;
        public bool IsLastQuestion
        {
            get { return _IsLastQuestion; }
            set { _IsLastQuestion = value; }
        }

        /// <summary>
        /// AnswerValidationCodes has no member numbered 0, so an unset value holds 0, which matches
        /// no named code.
        /// </summary>
        private AnswerValidationCodes _AnswerValidationCode;
        public AnswerValidationCodes AnswerValidationCode
        {
            get { return _AnswerValidationCode; }
            set { _AnswerValidationCode = value; }
        }

        private int _WaitingCount;
        public int WaitingCount
        {
            get { return _WaitingCount; }
            set { _WaitingCount = value; }
        }

        private bool _IsRepeating;
        public bool IsRepeating
        {
            get { return _IsRepeating; }
            set { _IsRepeating = value; }
        }

        private bool _SendDefaultAnswer;
        public bool SendDefaultAnswer
        {
            get { return _SendDefaultAnswer; }
            set { _SendDefaultAnswer = value; }
        }    
    }

    public enum AcceptedAnswerCodes
    {
        TagData = 0,
        ManualEntry = 1,
        SourceCode = 2,
        EmployeeCode = 3
    }

    /// <summary>
    /// The explicit numbers fix each code's value independently of the order the members are
    /// declared in.
    /// </summary>
    public enum AnswerValidationCodes
    {
        Suplier = 1,
        FieldEntry = 5,
        LorryCode = 2,
        SupplierCode = 3,
        BuyerCode = 8,
        SupervisorEntry = 4,
        SellerEntry = 7,
        DataConfirmedCorrectly = 6
    }
}
