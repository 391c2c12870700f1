/*
 * Abstract service agent whose subclasses implement start, stop, pause and continue, and inherit
 * logging.
 */
using Rocket.Core.Common;
namespace Pelririo.Common.Frameworks
{
    public abstract class ServiceAgentBase : LoggerBase
    {
        public abstract void Stop();

        public abstract void Start();

        public abstract void Pause();
        
        public abstract void Continue();
    }
}
