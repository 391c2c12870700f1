/*
 * Names three kinds of data management application.
 */
namespace Rocket.Bll.Models
{
    public enum ApplicationTypes
    {
        OperationDataManagement,
        TrainingDataManagement,
        ProductionDataManagement
    }
}
