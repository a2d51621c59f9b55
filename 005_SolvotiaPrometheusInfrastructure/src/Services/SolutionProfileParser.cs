/*
 * Deserializes the profile XML and turns every module of every section into a DependentModuleInfo.
 * Each module gets its name, its allowed roles and its dependencies, which are the modules of the
 * sections its own section depends on plus its own listed dependencies. Order then checks that
 * every dependency names a listed module and sorts the modules so that each comes after all of its
 * dependencies. For example, with section B (b1, then b2 depending on b1) listed before section A
 * (a1), where B depends on A, the result is a1, b1, b2.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using Microsoft.Practices.CompositeUI.Configuration;

    using Solvotia.Prometheus.Infrastructure.Library.SolutionProfileV2;

    /// <summary>
    /// Reads a solution profile (ProfileCatalog.xml) into module infos in loading order: each
    /// module comes after the modules it depends on, and after every module of the sections its
    /// section depends on; otherwise the catalog's order is kept.
    /// </summary>
    public class SolutionProfileParser : ISolutionProfileParser
    {
        public IModuleInfo[] Parse(string xml)
        {
            var profile = (SolutionProfileElement)new XmlSerializer(typeof(SolutionProfileElement)).Deserialize(new StringReader(xml));
            // A profile without sections gives an empty array. Null module, dependency and role
            // lists are treated as empty throughout.
            var sections = profile.Section ?? new SectionElement[0];
            var modules = new List<DependentModuleInfo>();
            foreach (var section in sections)
            {
                var sectionDependencies = (section.Dependencies ?? new DependencyElement[0])
                    .SelectMany(dependency => ModulesOf(sections, dependency.Name)).ToList();
                foreach (var element in section.Modules ?? new ModuleInfoElement[0])
                {
                    var module = new DependentModuleInfo(element.AssemblyFile);
                    // A module without a name is known by its assembly file. ModulesOf uses the
                    // same fallback, so section dependencies match these names.
                    module.SetName(string.IsNullOrEmpty(element.Name) ? element.AssemblyFile : element.Name);
                    module.Dependencies.AddRange(sectionDependencies);
                    module.Dependencies.AddRange((element.Dependencies ?? new DependencyElement[0]).Select(dependency => dependency.Name));
                    foreach (var role in element.Roles ?? new RoleElement[0])
                    {
                        module.AllowedRoles.Add(role.Allow);
                    }
                    modules.Add(module);
                }
            }
            return Order(modules);
        }

        private static IEnumerable<string> ModulesOf(SectionElement[] sections, string sectionName)
        {
            // Sections are matched by exact name, and the first section with that name wins. A
            // section that depends on itself makes its modules depend on themselves, which Order
            // reports as a circle.
            var section = sections.FirstOrDefault(item => item.Name == sectionName);
            if (section == null)
            {
                throw new ApplicationException("The catalog has no section " + sectionName + " for a section to depend on.");
            }
            return (section.Modules ?? new ModuleInfoElement[0]).Select(module => string.IsNullOrEmpty(module.Name) ? module.AssemblyFile : module.Name);
        }

        /// <summary>
        /// Takes each time the first module, in catalog order, whose dependencies are all taken.
        /// </summary>
        private static IModuleInfo[] Order(List<DependentModuleInfo> modules)
        {
            // Every dependency must name some listed module before sorting starts; otherwise an
            // error names the module and the missing dependency.
            foreach (var dependency in modules.SelectMany(module => module.Dependencies.Select(name => new { module, name })))
            {
                if (modules.All(module => module.Name != dependency.name))
                {
                    throw new ApplicationException("The module " + dependency.module.Name + " depends on " + dependency.name + ", which the catalog does not list.");
                }
            }
            var ordered = new List<DependentModuleInfo>();
            while (ordered.Count < modules.Count)
            {
                // On each pass this takes the first module in catalog order that is not yet taken
                // and whose dependency names all belong to taken modules. A module without
                // dependencies is taken at once.
                var next = modules.FirstOrDefault(module => !ordered.Contains(module)
                    && module.Dependencies.All(name => ordered.Any(loaded => loaded.Name == name)));
                // When nothing can be taken, the untaken modules depend on each other in a cycle,
                // and all of them are listed in the error.
                if (next == null)
                {
                    throw new ApplicationException("The modules " + string.Join(", ", modules.Except(ordered).Select(module => module.Name)) + " depend on each other in a circle.");
                }
                ordered.Add(next);
            }
            return ordered.ToArray<IModuleInfo>();
        }
    }
}
