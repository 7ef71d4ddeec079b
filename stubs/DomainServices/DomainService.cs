// Stand-in for the WCF RIA Services server library (System.ServiceModel.DomainServices.Server), which no
// registry serves: the base class of a domain service and the attributes that mark its operations.
using System;

namespace System.ServiceModel.DomainServices.Server
{
    /// <summary>
    /// Base class of a domain service; the data runtime finds its operations by the attributes below.
    /// </summary>
    public abstract class DomainService
    {
    }

    /// <summary>
    /// Marks a method that returns the entities of one type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class QueryAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a method that deletes the entity it is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DeleteAttribute : Attribute
    {
    }
}
