/*
 * Holds the client's version and branding strings as compile-time constants, plus one Version
 * object parsed from the full version string.
 */
using System;

namespace Ixnevia.Client
{
    class VersionNumber
    {
        public static readonly Version Version = new Version(VERSION_NUMBER);

        public const string VERSION_MAJ = "0";
        public const string VERSION_MIN = "300";
        public const string VERSION_REL = "0";
        public const string VERSION_BLD = "11";
        public const string VERSION_NUMBER = "0.300.0.11";
        public const string VERSION_NUMBER_SHORT = "0.300.0";
        public const string COMPANY_NAME = "Ixnevia LTD";
        public const string COPYRIGHT = "Copyright Ixnevia © 2026";
        public const string PRODUCT_NAME = "Ixnevia";
        public const string ASSEMBLY_CONFIGURATION = "Release";
    }
}
