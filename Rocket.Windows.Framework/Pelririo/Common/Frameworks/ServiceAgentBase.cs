/*
 * Abstract base with logging that requires derived service agents to implement Start, Stop, Pause
 * and Continue.
 */
namespace Pelririo.Common.Frameworks
{
    using Rocket.Windows.Framework.Common;

    public abstract class ServiceAgentBase : LoggerBase
    {
        public abstract void Stop();

        public abstract void Start();

        public abstract void Pause();

        public abstract void Continue();
    }
}
