/*
 * Reads composite UI module metadata from an assembly: the module name from a ModuleAttribute and
 * the dependency names from each ModuleDependencyAttribute. The overloads that take a file path
 * load the assembly and delegate to the Assembly overloads, turning any load or read failure into
 * null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Practices.CompositeUI;
using System.IO;

namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
  public static class ModuleMetadataReflectionHelper
  {
    public static String GetModuleName(String assemblyFilename)
    {
      try
      {
        string strAssemblyPath = Path.GetFullPath(assemblyFilename);
        Assembly assm = Assembly.LoadFile(strAssemblyPath);
        return GetModuleName(assm);
      } 
      catch
      {
        return null;
      }
    }

    public static String GetModuleName(Assembly assm)
    {
      // Returns the name from the first attribute found, and null when the assembly declares none.
      Attribute[] attrs = (Attribute[])assm.GetCustomAttributes(typeof(ModuleAttribute), false);
      foreach (ModuleAttribute ma in attrs)
      {
        return ma.Name;
      }
      return null;
    }

    public static IList<String> GetModuleDependencies(String assemblyFilename)
    {
      try
      {
        // LoadFile needs an absolute path, hence this step; any load error yields an empty list.
        string strAssemblyPath = Path.GetFullPath(assemblyFilename);
        Assembly assm = Assembly.LoadFile(strAssemblyPath);

        return GetModuleDependencies(assm);
      }
      catch
      {
        return new List<String>();
      }
    }

    public static IList<String> GetModuleDependencies(Assembly assm)
    {
      // Passing false means only attributes declared on the assembly itself are collected, in the
      // order returned.
      Attribute[] attrs = (Attribute[])assm.GetCustomAttributes(typeof(ModuleDependencyAttribute), false);

      List<String> deps = new List<String>();
      foreach (ModuleDependencyAttribute mda in attrs)
      {
        deps.Add(mda.Name);
      }
      return deps;
    }
  }
}
