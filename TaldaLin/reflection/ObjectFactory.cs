using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace TaldaLin.reflection
{
    /// <summary>
    /// Creates objects by full type name, searching assembly files in the folder of this library and
    /// caching the found type.
    /// </summary>
    public class ObjectFactory
    {
        public ObjectFactory()
        {
        }

        private static IDictionary<string,Type> Types = new Dictionary<string,Type>(); 

        private static string DefaultDllRepository = ".";
        private static string executionPath =
			Path.GetDirectoryName(
				Assembly.GetExecutingAssembly().Location)+"\\";

        public static object GetInstance(string typeName)
        {
            Type objectType = null;
            // An unknown name throws in the dictionary lookup; the empty catch turns that into a
            // file search.
            try{
             objectType = Types[typeName];
            }
            catch { }

            if(objectType != null)
            {
               return Activator.CreateInstance(objectType);
            }
            
            /* Look for the type in each assembly file of the repository */
            string[] fileEntries = Directory.GetFiles(executionPath + DefaultDllRepository);

            foreach (string fileName in fileEntries)
            {
                try
                {
                    // Files that are not assemblies throw here and are skipped.
                    Assembly assembly = Assembly.Load(AssemblyName.GetAssemblyName(fileName));
                    try
                    {
                        Type type = assembly.GetType(typeName);
                        if (type != null)
                        {
                            Types.Add(typeName, type);
                            break;
                        }
                    }
                    catch (Exception){}
                }
                catch (Exception){}
            }
            // Recursion hits the cache and creates the instance outside the search's catch, so a
            // failing constructor reaches the caller.
            if (Types.ContainsKey(typeName))
            {
                return GetInstance(typeName);
            }
            /* Type not found return null */
            return null;
        }
    }
}
