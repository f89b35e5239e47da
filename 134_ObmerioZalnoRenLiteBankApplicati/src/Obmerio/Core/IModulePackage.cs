/*
 * Lets a module register its dependencies on an Autofac ContainerBuilder, given a request
 * dictionary keyed by Type.
 */
using Autofac;
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace Obmerio.Core
{
    public interface IModulePackage
    {
        void RegisterDependency(ContainerBuilder builder, Dictionary<Type, object> request);
    }
}
