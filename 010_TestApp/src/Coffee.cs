/*
 * Coffee is the base type that both exported coffee parts derive from. Each instance keeps a
 * random number, and both ToString and Dispose print it. This lets the console output match each
 * created instance to its disposal.
 */
using System;

namespace TestApp
{
    public class Coffee : IDisposable
    {
        #region Nested Classes

        #endregion

        #region Private Fields

        /// <summary>
        /// The generator is static so every instance draws from one shared sequence.
        /// </summary>
        private static Random random = new Random();
        private int num = random.Next();

        #endregion

        #region Constructors

        public Coffee()
        {
        }

        #endregion

        #region Public Members

        public override string ToString()
        {
            return num.ToString();
        }

        public void Dispose()
        {
            Console.WriteLine("Disposing {0}", num);
        }

        #endregion
    }
}
