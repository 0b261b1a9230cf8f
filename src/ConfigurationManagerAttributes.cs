/*
 * Declares an attribute carrying an IsAdminOnly flag, attached to config descriptions.
 */
using System;

namespace ServerXP2x
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class ConfigurationManagerAttributes : Attribute
    {
        public bool IsAdminOnly;
    }
}
