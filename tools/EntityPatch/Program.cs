// EntityPatch: writes a copy of Mono 6.8's System.Data.Entity.dll (EF4) with the 23 embedded resources
// (System.Data.Resources.*: CSDL/SSDL/MSL/provider-manifest schemas and the SQL Server provider manifest)
// that Mono's build leaves out, without which no ObjectContext can be created. The resources come, under
// the same names, from the NuGet package EntityFramework 6.4.4 (lib/net45/EntityFramework.dll and
// EntityFramework.SqlServer.dll); `hierarchyid` is taken out of the SQL Server provider manifest because
// EF4 has no such primitive type. The copy keeps the assembly's name and public key and is written in a
// GAC layout, so that Mono run with MONO_GAC_PREFIX=<out> loads it in place of the system's one.
// Usage: EntityPatch <out> [source System.Data.Entity.dll]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Mono.Cecil;

static class Program
{
    const string GacDir = "lib/mono/gac/System.Data.Entity/4.0.0.0__b77a5c561934e089";
    const string ManifestName = "System.Data.Resources.SqlClient.SqlProviderServices.ProviderManifest.xml";

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: EntityPatch <out> [source System.Data.Entity.dll]");
            return 2;
        }
        string source = args.Length > 1 ? args[1] : "/usr/lib/mono/gac/System.Data.Entity/4.0.0.0__b77a5c561934e089/System.Data.Entity.dll";
        string package = typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
            .First(a => a.Key == "EntityFrameworkPackage").Value;
        string target = Path.Combine(Path.GetFullPath(args[0]), GacDir, "System.Data.Entity.dll");

        using (var entity = ModuleDefinition.ReadModule(source))
        {
            int added = 0;
            foreach (string donor in new[] { "EntityFramework.dll", "EntityFramework.SqlServer.dll" })
            {
                using (var ef = ModuleDefinition.ReadModule(Path.Combine(package, "lib", "net45", donor)))
                {
                    foreach (var res in ef.Resources.OfType<EmbeddedResource>().Where(r => r.Name.StartsWith("System.Data.Resources.")))
                    {
                        byte[] data = res.GetResourceData();
                        if (res.Name == ManifestName)
                            data = WithoutHierarchyId(data);
                        var old = entity.Resources.FirstOrDefault(r => r.Name == res.Name);
                        if (old != null)
                            entity.Resources.Remove(old);
                        entity.Resources.Add(new EmbeddedResource(res.Name, Mono.Cecil.ManifestResourceAttributes.Public, data));
                        added++;
                    }
                }
            }
            if (added != 23)
                throw new InvalidOperationException("expected 23 System.Data.Resources.* resources, found " + added);

            Directory.CreateDirectory(Path.GetDirectoryName(target));
            string temp = target + ".tmp";
            entity.Write(temp);
            File.Move(temp, target, true);
        }
        Console.WriteLine("EntityPatch: wrote " + target);
        return 0;
    }

    // Drops the hierarchyid Type element and every Function element that names the type.
    static byte[] WithoutHierarchyId(byte[] data)
    {
        XDocument doc;
        using (var input = new MemoryStream(data))
            doc = XDocument.Load(input, LoadOptions.PreserveWhitespace);
        Func<XElement, bool> mentions = e => e.DescendantsAndSelf().Attributes()
            .Any(a => string.Equals(a.Value, "hierarchyid", StringComparison.OrdinalIgnoreCase));
        doc.Descendants().Where(e => (e.Name.LocalName == "Type" || e.Name.LocalName == "Function") && mentions(e))
            .ToList().ForEach(e => e.Remove());
        using (var output = new MemoryStream())
        {
            doc.Save(output);
            return output.ToArray();
        }
    }
}
