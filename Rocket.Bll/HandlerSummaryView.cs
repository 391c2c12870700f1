/*
 * Builds a dashboard summary of applications and questions as display strings. It counts all
 * questions and all applications, then creates a question handler from each application's code to
 * find the application with the most questions and to list those with none. Any exception is
 * logged and the method returns null, so callers must handle null.
 */
using Rocket.Bll.Models;
using Rocket.Core;
using Rocket.Core.Common;
using System;

namespace Rocket.Bll
{
    public class HandlerSummaryView : LoggerBase, IViewHandler<SummaryView>
    {
        HandlerQuestion handlerQuestion = new HandlerQuestion();
        HandlerReaderApplication handlerReaderApplication = new HandlerReaderApplication();
        /// <summary>
        /// Reassigned for every application inside GetView, so afterwards it holds only the handler
        /// of the last application visited.
        /// </summary>
        HandlerReaderApplicationQuestion handlerReaderAppQuestions; 

        protected override Type LogPrefix
        {
            get
            {
                return this.GetType();
            }
        }

        public SummaryView GetView()
        {
            try
            {
                SummaryView view = new SummaryView();
                view.TotalQuestions = handlerQuestion.GetAll().Count.ToString();
                var applications = handlerReaderApplication.GetAll();
                view.TotalApplications = applications.Count.ToString();

                int highestquestions = 0;
                string applicationHighestQuestions = "";
                string applicationWithNoQuestions = "";
                int howmanyquestions;
                foreach (var appinfo in applications)
                {
                    handlerReaderAppQuestions = new HandlerReaderApplicationQuestion(appinfo.Code);
                    howmanyquestions = handlerReaderAppQuestions.GetAll().Count;
                    // The strict comparison keeps the first application that reached the maximum
                    // on ties; counts of 3, 5 and 5 name the second application.
                    if (howmanyquestions > highestquestions)
                    {
                        highestquestions = howmanyquestions;
                        applicationHighestQuestions = appinfo.Name;
                    }
                    if (howmanyquestions == 0)
                        applicationWithNoQuestions = applicationWithNoQuestions + appinfo.Name + ", ";
                }
                // With no applications, or only zero counts, the name is empty and this reads " (0
                // Questions)".
                view.ApplicationWithHeighestQuestions = applicationHighestQuestions + " (" + highestquestions + " Questions)";
                // Strips the trailing ", " separator, so "A, B, " becomes "A, B".
                view.ApplicationWithNoQuestions = applicationWithNoQuestions.TrimEnd(' ', ',');

                return view;
            }
            catch (Exception ex)
            {
                LogError("Error loading the summary view", ex);
                return null;
            }
        }

    }
}
