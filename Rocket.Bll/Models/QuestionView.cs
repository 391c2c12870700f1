/*
 * Holds a question for display. Setting QuestionId also sets the inherited Id, keeping the two
 * equal after each assignment through QuestionId.
 */
namespace Rocket.Bll.Models
{
    using Rocket.Core;

    public class QuestionView : BaseObject
    {        
        private int _questionId;
        public int QuestionId
        {
            get { return _questionId; }
            set { _questionId = value; base.Id = value; }
        }

        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
