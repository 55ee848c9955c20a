// A stand-in for the host's API: only the members that the plug-in calls. The host program itself
// is not rebuilt.
namespace Resto.Front.Api
{
    using System;
    using System.Collections.Generic;
    using Resto.Front.Api.Data.Assortment;
    using Resto.Front.Api.Data.Common;
    using Resto.Front.Api.Data.Screens;

    /// <summary>
    /// A plug-in's entry class: the host creates it and disposes it when the plug-in unloads.
    /// </summary>
    public interface IFrontPlugin : IDisposable
    {
    }

    /// <summary>
    /// The host's services, set by the host before it creates the plug-in.
    /// </summary>
    public static class PluginContext
    {
        public static IOperationService Operations { get; set; }

        public static INotificationService Notifications { get; set; }
    }

    public interface IOperationService
    {
        IReadOnlyDictionary<IProduct, decimal> GetProductsRemainingAmounts();
    }

    public interface INotificationService
    {
        IObservable<VoidValue> ProductsRemainingAmountsChanged { get; }

        IObservable<IScreen> ScreenChanged { get; }
    }
}

namespace Resto.Front.Api.Attributes
{
    using System;

    /// <summary>
    /// The licence module that the host must have granted before it loads the plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginLicenseModuleIdAttribute : Attribute
    {
        public PluginLicenseModuleIdAttribute(int moduleId)
        {
            ModuleId = moduleId;
        }

        public int ModuleId { get; }
    }
}

namespace Resto.Front.Api.Data.Assortment
{
    using System;

    public interface IProduct
    {
        Guid Id { get; }

        string Name { get; }
    }
}

namespace Resto.Front.Api.Data.Common
{
    /// <summary>
    /// The value of a notification that carries nothing.
    /// </summary>
    public struct VoidValue
    {
    }
}

namespace Resto.Front.Api.Data.Screens
{
    public interface IScreen
    {
    }

    public interface ILockScreen : IScreen
    {
    }
}
