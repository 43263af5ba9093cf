// Stand-in for UIShell.OSGi.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UIShell.OSGi;

/// <summary>
/// Start loads exported plugin DLL types; each service request instantiates the first concrete
/// match.
/// </summary>
public class BundleRuntime : IDisposable
{
    private Type[] types;

    public Framework Framework { get; } = new();

    public void Start()
    {
        types = Directory.CreateDirectory(Framework.Options.PluginsDirectoryName)
            .GetFiles("*.dll", SearchOption.AllDirectories)
            .SelectMany(file => Assembly.LoadFrom(file.FullName).GetExportedTypes()).ToArray();
    }

    public T GetFirstOrDefaultService<T>()
    {
        var type = types.FirstOrDefault(t => !t.IsAbstract && typeof(T).IsAssignableFrom(t));
        return type is null ? default : (T)Activator.CreateInstance(type);
    }

    public void Dispose()
    {
    }
}

public class Framework
{
    public Options Options { get; } = new();
}

public class Options
{
    public string PluginsDirectoryName { get; set; }
}
