/*
 * Runs TestApp's entry point with its console output captured and checks the brewing log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using TestApp;
using Xunit;

namespace Tests
{
    public class CafeTests
    {
        [Fact]
        public void EachCreatorBrewsANewCoffeeAndTheAddedCatalogRefillsTheImport()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Console.Out is restored in finally, so a throwing run does not leave the output
                // redirected.
                typeof(Cafe).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(console);
            }

            var lines = new Queue<string>(output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            var numbers = new HashSet<string>();
            // Each coffee is three lines: "Brewing coffee from Brazil.", a number with the type
            // such as "7 (TestApp.Brazilian)", then "Disposing 7"; "*****" is a single separator
            // line.
            foreach (string coffee in new[] { "Brazil Brazilian", "Sumatra Sumatran", "*****", "Brazil Brazilian", "Sumatra Sumatran", "Sumatra Sumatran" })
            {
                if (coffee == "*****")
                {
                    Assert.Equal(coffee, lines.Dequeue());
                    continue;
                }
                string[] originAndType = coffee.Split(' ');
                Assert.Equal("Brewing coffee from " + originAndType[0] + ".", lines.Dequeue());
                Match brewed = Regex.Match(lines.Dequeue(), @"^(\d+) \(TestApp\." + originAndType[1] + @"\)$");
                Assert.True(brewed.Success);
                Assert.Equal("Disposing " + brewed.Groups[1].Value, lines.Dequeue());
                // Add returns false on a repeated number, so every brew must have made a new
                // instance.
                Assert.True(numbers.Add(brewed.Groups[1].Value));
            }
            // No line may follow the expected ones.
            Assert.Empty(lines);
        }
    }
}
