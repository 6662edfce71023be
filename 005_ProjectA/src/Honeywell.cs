/*
 * Registers an ITransform export for MEF composition, whose process returns what a new ProjectXYZ
 * produces for a fixed input string.
 */
using Contract;
namespace ProjectA
{
    [System.ComponentModel.Composition.Export(typeof(ITransform))]
    public class Honeywell : ITransform
    {
        public string process(string name)
        {
            return new ProjectXYZ.ProjectXYZ().process("Project A calling");
        }
    }
}
