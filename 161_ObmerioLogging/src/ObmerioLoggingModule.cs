using Autofac;

namespace Obmerio.Logging
{
    /// <summary>
    /// Autofac module that wires logging capabilities for a Obmerio application.
    /// </summary>
    public class ObmerioLoggingModule : Module
    {
        /// <summary>
        /// Empty on purpose: the logger has to exist before the container is built to capture
        /// startup logs.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Logging is configured in AddAppLogging, since it needs to be set up before the container is built to capture all startup logs. 
        }
    }
}
