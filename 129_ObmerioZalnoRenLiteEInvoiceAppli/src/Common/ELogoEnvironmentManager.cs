/*
 * Maps an environment name to the eLogo post-box service address and WSDL address, treating
 * anything other than exact "Production" as Test. The IsKnown checks recognise the address of
 * either environment regardless of case.
 */
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common
{
    public static class ELogoEnvironmentManager
    {
        public const string Test = "Test";
        public const string Production = "Production";

        public static IReadOnlyList<string> All { get; } = new List<string>
        {
            Test,
            Production
        };

        public static string Default => Test;

        /// <summary>
        /// The comparison is ordinal, so "production" or null gives Test, and an unrecognised value
        /// never selects the production addresses.
        /// </summary>
        public static string Normalize(string environment)
        {
            return string.Equals(environment, Production, System.StringComparison.Ordinal) ? Production : Test;
        }

        public static string GetServiceUrl(string environment)
        {
            return string.Equals(Normalize(environment), Production, System.StringComparison.Ordinal)
                ? "https://pb.elogo.com.tr/PostBoxService.svc"
                : "https://pb-demo.elogo.com.tr/PostBoxService.svc";
        }

        public static string GetWsdlUrl(string environment)
        {
            return string.Equals(Normalize(environment), Production, System.StringComparison.Ordinal)
                ? "https://pb.elogo.com.tr/postboxservice.svc?singlewsdl"
                : "https://pb-demo.elogo.com.tr/postboxservice.svc?singlewsdl";
        }

        /// <summary>
        /// The whole address is compared ignoring case only, so a trailing slash or extra query
        /// text makes it unknown.
        /// </summary>
        public static bool IsKnownServiceUrl(string url)
        {
            return string.Equals(url, GetServiceUrl(Test), System.StringComparison.OrdinalIgnoreCase) ||
                string.Equals(url, GetServiceUrl(Production), System.StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsKnownWsdlUrl(string url)
        {
            return string.Equals(url, GetWsdlUrl(Test), System.StringComparison.OrdinalIgnoreCase) ||
                string.Equals(url, GetWsdlUrl(Production), System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
