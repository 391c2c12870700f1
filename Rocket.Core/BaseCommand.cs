/*
 * Base for chained handlers of an integer request; each holds one successor assigned through
 * SetSuccessor.
 */
namespace Rocket.Core
{
    public abstract class BaseCommand
    {
        protected BaseCommand successor;

        public abstract void HandleRequest(int request);

        public void SetSuccessor(BaseCommand successor)
        {
            this.successor = successor;
        }
    }
}
