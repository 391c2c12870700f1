// Part of the SQL Server stand-in (see StandInFactory.cs).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace SqlServerStandIn
{
    /// <summary>
    /// Mono's System.Data.Entity.dll is built without its embedded resources (the CSDL, SSDL and
    /// MSL schemas and SQL Server's ProviderManifest.xml). The EntityFramework 6.4.4 package's
    /// DLLs carry the same files under the same names; Mono raises AppDomain.ResourceResolve for
    /// the missing ones and reads the stream from the assembly the handler returns.
    /// </summary>
    internal sealed class MonoEfResources : Assembly
    {
        private static MonoEfResources _bag;
        private readonly Assembly[] _sources;

        private MonoEfResources(Assembly[] sources) { _sources = sources; }

        public static void Install()
        {
            if (_bag != null) return;
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            _bag = new MonoEfResources(new[] { "EntityFramework.dll", "EntityFramework.SqlServer.dll" }
                .Select(f => Path.Combine(folder, f)).Where(File.Exists).Select(Assembly.LoadFrom).ToArray());
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) => _bag.Source(e.Name) != null ? _bag : null;
        }

        private Assembly Source(string name)
        {
            return _sources.FirstOrDefault(a => a.GetManifestResourceInfo(name) != null);
        }

        public override Stream GetManifestResourceStream(string name)
        {
            Assembly source = Source(name);
            if (source == null) return null;
            Stream stream = source.GetManifestResourceStream(name);
            if (!name.EndsWith("ProviderManifest.xml")) return stream;
            // EF 6.3 and later added HierarchyId to SQL Server's manifest, which EF4 rejects.
            XDocument manifest = XDocument.Load(stream);
            manifest.Root.Descendants().Where(e => (e.Name.LocalName == "Type" || e.Name.LocalName == "Function")
                    && e.DescendantsAndSelf().Attributes().Any(a => a.Value == "HierarchyId")).ToList()
                .ForEach(e => e.Remove());
            var result = new MemoryStream();
            manifest.Save(result);
            result.Position = 0;
            return result;
        }
    }
}
