using System;
using System.Runtime.Serialization;

namespace Fenvodex
{
    /// <summary>
    /// Attribute used to mark the Serializable classes as well as their properties.
    /// </summary>
    public class DataContract : Attribute
    {
    }
}
