/*
 * Builds a MEF container from this assembly and adds dynamic instantiation support, then gets the
 * Cafe part and runs it. It then adds a catalog that exports Sumatran and runs the same Cafe
 * again. The recomposed import makes the second run include Sumatra as well.
 */
using System;

using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using Microsoft.ComponentModel.Composition.DynamicInstantiation;

namespace TestApp
{
    class Program
    {
        static void Main(string[] args)
        {
            AggregateCatalog catalog = new AggregateCatalog(new AssemblyCatalog(typeof(Program).Assembly));

            var dynamicInstantiationSupport = new DynamicInstantiationExportProvider();
            CompositionContainer container = new CompositionContainer(catalog, dynamicInstantiationSupport);
            // Set after the container is built, because the provider needs the container in order
            // to find the Coffee exports that it wraps as PartCreators.
            dynamicInstantiationSupport.SourceProvider = container;

            Cafe cafe = container.GetExportedValue<Cafe>();

            cafe.Run();

            Console.WriteLine("*****");
            // Adding the catalog recomposes Cafe's CoffeeMakers on the instance that already
            // exists.
            catalog.Catalogs.Add(new TypeCatalog(typeof(Sumatran)));

            cafe.Run();
        }
    }
}
