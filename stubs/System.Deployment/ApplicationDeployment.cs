// Stand-in for ClickOnce's System.Deployment assembly, which Mono ships empty and which does not
// run here. This program is never network-deployed here, so there is no current deployment.
using System;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Application is not network deployed."); }
        }

        public Version CurrentVersion { get; }

        public Version UpdatedVersion { get; }
    }
}
