/*
 * Holds the summary counts and names, each labelled through DisplayName for display. Every
 * property is a string, so counts arrive already formatted.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Rocket.Bll.Models
{
    public class SummaryView
    {
        [DisplayName("Total Number of Applications:-")]
        public string TotalApplications { get; set; }

        [DisplayName("Total Number of Questions:-")]
        public string TotalQuestions { get; set; }

        [DisplayName("Application with Heighest Number of Questions:-")]
        public string ApplicationWithHeighestQuestions { get; set; }

        [DisplayName("Application with no Questions:-")]
        public string ApplicationWithNoQuestions { get; set; }
    }
}
