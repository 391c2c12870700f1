namespace Rocket.Windows.Framework
{
    /// <summary>
    /// This class is an abstract command class, it will be used
    /// to signal commands. Further inherited classes will implement
    /// functionality.
    /// </summary>
    public abstract  class BaseCommand
    {
        /// <summary>
        /// The successor of base command, will be used in chained communication
        /// </summary>
        protected BaseCommand successor;

        /// <summary>
        /// Abstract method will be used to handle requests in chained form. Further
        /// classes will implement this method
        /// </summary>
        /// <param name="request">Request</param>
        public abstract void HandleRequest(int request);

        /// <summary>
        /// This method helps to set the successor of the command.
        /// When extended classes will be created, successors can be
        /// declared manually using this method.
        /// </summary>
        /// <param name="successor">Successor of this command</param>
        public void SetSuccessor(BaseCommand successor)
        {
            this.successor = successor;
        }
    }
}
