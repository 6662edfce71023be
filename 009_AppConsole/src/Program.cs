/*
 * Loads ITransform implementations with MEF from two fixed build directories and prints what each
 * one's process method returns for its own path. Run passes each path to GetExtension, which
 * builds a directory catalog and a container for that path and returns the first export, or null
 * when there is none.
 */
using Contract;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;

namespace AppConsole
{
    class Program
    {
       static void Main(string[] args)
       {
            Program test = new Program();
            test.Run();
        }

        public void Run()
        {
            List<string> assemblyPaths = new List<string>();
            assemblyPaths.Add(@"E:\MEF\MEFForProjectA\ProjectA\bin\Debug");
            assemblyPaths.Add(@"E:\MEF\MEFForProjectB\ProjectB\bin\Debug");
            foreach (string path in assemblyPaths)
            {
                // A null result means nothing usable came from this path, so the path is skipped.
                ITransform transform = GetExtension(path);
                if (transform != null)
                    Console.WriteLine("Extension Loaded :{0}",transform.process(path));
            }
            Console.ReadLine();
        }
        private ITransform GetExtension(string extensionPath)
        {
            IEnumerable<ITransform> transforms = null;
            try
            {
                using (var catalog = new AggregateCatalog())
                {
                    catalog.Catalogs.Add(new DirectoryCatalog(extensionPath));

                    using (var container = new CompositionContainer(catalog))
                    {
                        container.ComposeParts(catalog);

                        transforms = container.GetExportedValues<ITransform>();
                        // Returned inside both using blocks, so the export is read before the
                        // container and catalog are disposed.
                        return transforms.FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Reached only after an exception has been caught and its message printed.
            return transforms == null ? null : transforms.FirstOrDefault();
        }
    }
}
