namespace LormeDor.Front.Plugin.StopListViewer.Examples
{
    using System;
    using System.Reflection;
    using Resto.Front.Api.Attributes;

    /// <summary>
    /// An example host that does the host's part in loading the plug-in and no more. The host
    /// creates a plug-in only when the licence module that it names is granted. No licence can be
    /// had here, so the plug-in is not created.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The plug-in class is taken by its name: listing all types would load the WPF ones.
            Type pluginType = Assembly.Load("StopListViewer")
                .GetType("LormeDor.Front.Plugin.StopListViewer.PluginStopListViewer", true);
            int moduleId = pluginType.GetCustomAttribute<PluginLicenseModuleIdAttribute>().ModuleId;

            Console.WriteLine($"{pluginType.FullName}: licence module {moduleId} is not granted, so the plug-in is not created.");
        }
    }
}
