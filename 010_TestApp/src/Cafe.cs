/*
 * Cafe is an exported part that gets one PartCreator per Coffee export, each carrying
 * ICoffeeMetadata. Run walks these creators and makes a fresh Coffee from each one. Because the
 * import allows recomposition, a later Run also sees Coffee exports from catalogs added since the
 * first call.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.ComponentModel.Composition.DynamicInstantiation;

namespace TestApp
{
    [Export]
    public class Cafe
    {
        #region Nested Classes

        #endregion

        #region Private Fields

        #endregion

        #region Constructors

        public Cafe()
        {
        }

        #endregion

        #region Public Members

        public void Run()
        {
            foreach (var v in CoffeeMakers)
            {
                Console.WriteLine("Brewing coffee from {0}.", v.Metadata.Origin);
                // Each CreatePart call makes a new Coffee instance. Leaving the using block ends
                // that instance's lifetime context.
                using (var lifetime = v.CreatePart())
                {
                    Console.WriteLine("{0} ({1})", lifetime.ExportedValue, lifetime.ExportedValue.GetType());
                }
            }
        }

        #endregion
        #region Private Members

        /// <summary>
        /// AllowRecomposition lets the container replace this array when the catalog changes.
        /// Without it, adding a catalog later would not be allowed.
        /// </summary>
        [ImportMany(AllowRecomposition = true)]
        private PartCreator<Coffee, ICoffeeMetadata>[] CoffeeMakers { get; set; }

        #endregion
    }
}
