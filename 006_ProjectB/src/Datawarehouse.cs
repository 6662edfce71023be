/*
 * MEF-exported ITransform forwarding each process call to a fresh ProjectXYZ instance.
 */
using Contract;
using ProjectXYZ;

namespace ProjectB
{
    [System.ComponentModel.Composition.Export(typeof(ITransform))]
    public class Datawarehouse:ITransform
    {
        public string process(string name)
        {
            // Ignores name and always passes the same fixed text, returning ProjectXYZ's result.
            return new ProjectXYZ.ProjectXYZ().process("Project B calling");
        }
    }
}
